namespace RAILMASTER.Properties {
    /// <summary>
    ///   Classe di risorse con tipo per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX e quindi rieseguire ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(Support2.ResourceLookup.GetString(75968), typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite tramite questa classe di risorse con tipo.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static System.Drawing.Bitmap al_board {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76000), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap al_cover {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76009), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap al_emergency {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76050), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap al_filter2 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76039), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap al_filter3 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76042), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap al_inverter1 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76093), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap al_inverter2 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76066), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap al_lock {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76119), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap al_magneto {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76127), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap al_oilmax {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76098), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap al_oilmin {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76148), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap al_pressostate {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76158), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap al_termostate {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76141), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap alarm {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76179), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap apply {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76185), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap backflow_inj {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76167), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap backflow_pump {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76212), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barra_azzurra3 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76218), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barra_gialla {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76201), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barra_rossa {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76254), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barra_verde {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76226), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barra_verde_big {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76278), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barra_verde_rett {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76262), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap barra_verde_vert {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77335), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap bench_ok {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77312), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap blu1 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77321), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap btn_start {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77366), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap c2i_16 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77368), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap c3i_20 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77351), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap c4i {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77358), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap chrono2 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77354), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cil_raw {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77394), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cil_raw1 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77402), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cornice_grigia {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77379), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cornice_grigia_vert {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77426), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyl_riga {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77422), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyl1 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77463), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap cyl2 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77468), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap denso_16 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77465), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap denso_22 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77442), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap denso_24 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77451), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap denso_30 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77500), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap down {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77477), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap down3 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77474), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap down3_red {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77480), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap download_fw {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77522), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap England_Flag_64 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77510), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap esitoerror {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77558), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap esitook {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77561), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f1 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77537), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f1_disabled {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77548), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f1_on {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77584), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f2 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77598), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f2_disabled {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77593), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f2_on {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77581), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f3 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77579), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f3_disabled {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77622), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f3_on {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77626), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f4 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77600), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f4_disabled {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77603), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f4_on {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77655), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f5 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77661), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f5_disabled {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77656), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f5_on {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77644), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f6 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77642), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f6_disabled {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77685), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f6_on {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77689), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f7 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77671), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f7_disabled {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77666), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f7_on {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77718), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f8 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77724), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f8_disabled {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77727), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f8_on {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77699), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f9 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77705), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f9_disabled {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77748), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap f9_on {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77752), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fallito {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77734), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fan_on {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77742), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap fan_on2 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77781), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap flow {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77789), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap foto2 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77786), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap France_Flag_64 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77760), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Germany_Flag_64 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77815), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ICON_DELETE {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77799), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ICON_ERROR {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77803), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap inj_foto {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76830), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap inj1 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76807), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap inj1_green {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76812), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap inj2 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76855), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap inj2_green {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76860), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap inj3 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76839), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap inj3_green {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76844), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap inj4 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76887), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap inj4_green {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76892), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap inj5 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76871), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap inj5_green {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76876), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap inj6 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76919), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap inj6_green {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76924), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Italy_Flag_64 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76903), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap left3 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76949), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap left3_red {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76947), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap meno {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76933), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap menu1024_1 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76930), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap NEWLOGO {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76981), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap nocoding {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76989), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap off {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76966), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap on {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76962), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap piu {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76973), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap piupiu {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76969), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Portugal_Flag_64 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77008), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap pump {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(76993), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap RailmasterC {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77006), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap RailmasterSS {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77042), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap RED {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77031), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap right3 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77027), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap right3_red {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77034), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Russia_Flag_64 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77085), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap scritta_report {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77068), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Senza_titolo_2 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77107), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap serbatoio {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77090), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap serbatoio_yellow {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77140), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Serbia_Yugoslavia_ {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77125), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap skip {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77168), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Spain_Flag_64 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77181), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap splash {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77155), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap testata_viola3 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77162), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap testata_viola42 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77209), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap up {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77193), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap up3 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77236), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap up3_red {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77232), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap vac_injector_red {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77240), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap vacuum_off {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77225), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap vacuum_off2 {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77276), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap vacuum_on {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77248), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap vec_injector {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77258), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap vec_pump {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77311), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap vec_pump_yellow {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(77280), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap vec_rail {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(78352), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap vec_temp {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(78361), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ventola_off {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(78338), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ventola_on {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(78390), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap WARNING {
            get {
                object obj = ResourceManager.GetObject(Support2.ResourceLookup.GetString(78393), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static string FormTestIniettore_TestIniettoreFaseTest_Line {
            get {
                return ResourceManager.GetString("FormTestIniettore_TestIniettoreFaseTest_Line", resourceCulture);
            }
        }
    }
}
