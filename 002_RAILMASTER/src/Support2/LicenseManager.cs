/*
 * Checks and records the program's license using encrypted files in a License folder beside the
 * executable. Each loader reads a Base64 file, decrypts it with RabCrypto using one embedded key
 * and, if that throws, the other, and then deserializes the text with Util. GetRemainingDays and
 * LoadLicense also store the license code and machine id in static properties shared by all
 * instances. IsActivated compares the activation file against LicenseCode, so one of those two
 * methods must run first. GetMachineId builds a 20-character id from WMI board and controller
 * serials, and Activate and UpdateLastExecution write the activation record through LicenseCrypto.
 */
using CryptoLib;
using RAILMASTER;
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;

namespace Support2
{
    class LicenseManager
    {
        private string privateKey = "";
        private string publicKey = "";
        private DateTime referenceDate;
        /// <summary>
        /// When true, LoadLicense, LoadOptions and GetRemainingDays retry decryption with
        /// privateKey after the publicKey attempt throws; LoadInjectorList retries without checking
        /// it.
        /// </summary>
        private bool useFallbackKey;
        /// <summary>
        /// Same six values as LicenseCrypto's table; the license files use entry 1 with the
        /// constant 507.
        /// </summary>
        private RSAxParameters.RSAxHashAlgorithm[] hashAlgorithms;
        /// <summary>
        /// Static, so values set through one instance are seen by all. The code and machine id are
        /// set by LoadLicense and GetRemainingDays, and the expiry only by GetRemainingDays.
        /// </summary>
        private static string licenseCode;
        private static string machineId;
        private static DateTime licenseExpiry;


        public static string LicenseCode { get => licenseCode; set => licenseCode = value; }
        public static string MachineId { get => machineId; set => machineId = value; }
        public static DateTime LicenseExpiry { get => licenseExpiry; set => licenseExpiry = value; }

        public LicenseManager()
        {
            privateKey = "<RSA_PRIVATE_KEY>";
            publicKey = "-----BEGIN PUBLIC KEY-----\r\nMIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAnd7uG+s52EUtk4NDfkDp\r\nwKQWWh7BIjnL/B+G1LgoJ/8ZgW3+ntjMG1B1dY9oDX0QEkLwUtr1acJYyfp+jN48\r\nJqc5kp0NpPb9hD0116wyngEjrZq7lF3oTCxKjKzMIzG0sM3SEewEM7hoXuc8EYie\r\ncsCLl7YEL/gGfp4wINA3gJffm4/LSnIsmbkrMZwWFO37Phut5e7Z8GK7zdEbacbo\r\n/+/LAQVTwcRhNBi5mrehNopJBnChsh4ZmUWGjN2D+g8Cxh7xLGNBYWNLfSWGwu8V\r\nThylHp7QStLaTP3AilXYkxZFrI17UP+vYzYEEm8plDb6a55UpNnTdpHk8LjzuD/O\r\nVQIDAQAB\r\n-----END PUBLIC KEY-----\r\n";
            // Both branches below also assign true, so every constructed instance ends with the
            // fallback enabled.
            useFallbackKey = true;
            hashAlgorithms = new RSAxParameters.RSAxHashAlgorithm[6]
            {
                (RSAxParameters.RSAxHashAlgorithm)0,
                (RSAxParameters.RSAxHashAlgorithm)1,
                (RSAxParameters.RSAxHashAlgorithm)4,
                (RSAxParameters.RSAxHashAlgorithm)4,
                (RSAxParameters.RSAxHashAlgorithm)4,
                (RSAxParameters.RSAxHashAlgorithm)5
            };
            referenceDate = Convert.ToDateTime("2022-12-09 1:47:47 PM");
            // TimeSpan.Days drops the fractional part, so the branch runs only when the span is at
            // least two whole days negative.
            TimeSpan timeSpan = referenceDate - DateTime.Today;
            if (timeSpan.Days < -1)
            {
                useFallbackKey = true;
                // For a missing file, File.GetLastWriteTime returns a fixed early time rather than
                // throwing.
                DateTime lastWriteTime = File.GetLastWriteTime(AppDomain.CurrentDomain.BaseDirectory + "RAILMASTER.exe");
                referenceDate = Convert.ToDateTime("2024-04-26 12:00:53 PM");
                TimeSpan timeSpan2 = referenceDate - lastWriteTime;
                if (timeSpan2.Days > 2)
                {
                    useFallbackKey = true;
                }
            }
        }

        /// <summary>
        /// Returns null when License_Core is missing, or when the publicKey attempt fails and the
        /// fallback is off; if the fallback attempt also fails, its exception leaves this method.
        /// On success it refreshes MachineId from the hardware but does not compare it with the
        /// license id.
        /// </summary>
        public DataLicense LoadLicense()
        {
            DataLicense result = null;
            string path = AppDomain.CurrentDomain.BaseDirectory + "License\\License_Core";
            if (File.Exists(path))
            {
                string text = File.ReadAllText(path);

                try
                {
                    byte[] answer = new RabCrypto(publicKey, 507)
                    {
                        RSAxHashAlgorithm = hashAlgorithms[1]
                    }.Decrypt(Convert.FromBase64String(text), true, true);
                    result = (DataLicense)Util.DeserializeObject<DataLicense>(Encoding.UTF8.GetString(answer));
                    MachineId = GetMachineId();
                    LicenseCode = result.Code;
                }
                catch (Exception)
                {
                    if (useFallbackKey)
                    {
                        byte[] answer2 = new RabCrypto(privateKey, 507)
                        {
                            RSAxHashAlgorithm = hashAlgorithms[1]
                        }.Decrypt(Convert.FromBase64String(text), true, true);
                        result = (DataLicense)Util.DeserializeObject<DataLicense>(Encoding.UTF8.GetString(answer2));
                        MachineId = GetMachineId();
                        LicenseCode = result.Code;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Uses the same two-key order as LoadLicense for License_Option, returns null for a
        /// missing file, and sets no static state.
        /// </summary>
        public DataOption LoadOptions()
        {
            DataOption result = null;
            string path = AppDomain.CurrentDomain.BaseDirectory + "License\\License_Option";
            byte[] answer;
            if (File.Exists(path))
            {
                string s = File.ReadAllText(path);

                try
                {
                    answer = new RabCrypto(publicKey, 507)
                    {
                        RSAxHashAlgorithm = hashAlgorithms[1]
                    }.Decrypt(Convert.FromBase64String(s), true, true);
                    result = (DataOption)Util.DeserializeObject<DataOption>(Encoding.UTF8.GetString(answer));
                    return result;
                }
                catch
                {
                    if (useFallbackKey)
                    {
                        answer = new RabCrypto(privateKey, 507)
                        {
                            RSAxHashAlgorithm = hashAlgorithms[1]
                        }.Decrypt(Convert.FromBase64String(s), true, true);
                        result = (DataOption)Util.DeserializeObject<DataOption>(Encoding.UTF8.GetString(answer));
                        return result;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Unlike the other loaders, tries privateKey first and publicKey second, and returns a
        /// freshly constructed InjectorList rather than null when the file is missing; a failure of
        /// the second attempt propagates.
        /// </summary>
        public InjectorList LoadInjectorList()
        {
            InjectorList result = new InjectorList();
            string path = AppDomain.CurrentDomain.BaseDirectory + "License\\License_Injectors";
            if (File.Exists(path))
            {
                string s = File.ReadAllText(path);

                try
                {

                    byte[] answer = new RabCrypto(privateKey, 507)
                    {
                        RSAxHashAlgorithm = hashAlgorithms[1]
                    }.Decrypt(Convert.FromBase64String(s), true, true);

                    result = (InjectorList)Util.DeserializeObject<InjectorList>(Encoding.UTF8.GetString(answer));
                }
                catch (Exception)
                {
                    byte[] answer = new RabCrypto(publicKey, 507)
                    {
                        RSAxHashAlgorithm = hashAlgorithms[1]
                    }.Decrypt(Convert.FromBase64String(s), true, true);

                    result = (InjectorList)Util.DeserializeObject<InjectorList>(Encoding.UTF8.GetString(answer));
                }
            }
            return result;
        }
        /// <summary>
        /// Returns true without reading any license state.
        /// </summary>
        public bool IsEnabled()
        {
            return true;
        }
        /// <summary>
        /// Returns the days left for a license bound to this machine, 192 when it expired within
        /// the last day, 1 when it expired earlier, and -1 for a missing file, another machine's
        /// license or a file neither key can read. A publicKey failure with the fallback off also
        /// gives -1, without a message. It sets LicenseExpiry, MachineId and LicenseCode before the
        /// machine check, so they hold the file's values even when the license is rejected.
        /// </summary>
        public int GetRemainingDays()
        {
            int result = -1;

            string path = AppDomain.CurrentDomain.BaseDirectory + "License\\License_Core";
            if (File.Exists(path))
            {
                string text = File.ReadAllText(path);
                try
                {
                    byte[] ai = new RabCrypto(publicKey, 507)
                    {
                        RSAxHashAlgorithm = hashAlgorithms[1]
                    }.Decrypt(Convert.FromBase64String(text), true, true);
                    DataLicense obj = (DataLicense)Util.DeserializeObject<DataLicense>(Encoding.UTF8.GetString(ai));
                    LicenseExpiry = obj.ExipedDateLic;
                    string tt = GetMachineId();
                    MachineId = tt;
                    LicenseCode = obj.Code;
                    if (tt == obj.id)
                    {
                        if (obj.ExipedDateLic > DateTime.Today)
                        {
                            // The cast truncates: an expiry at 10:00 today is later than Today
                            // (midnight), which gives 0.41 days and a result of 0, while an expiry
                            // 2.6 days ahead gives 2.
                            result = (int)(obj.ExipedDateLic - DateTime.Today).TotalDays;
                        }
                        else
                        {
                            // The expiry is at or before midnight today. Days truncates toward
                            // zero, so an expiry yesterday at 15:00 (-9 hours) gives 0 and the 192
                            // path, while one exactly at midnight yesterday gives -1 and the
                            // expired path.
                            TimeSpan timeSpan = obj.ExipedDateLic - DateTime.Today;
                            result = timeSpan.Days;
                            if (result == 0)
                            {
                                result = 192;
                                MessageBox.Show("This license expired Today, the software will not takes any action in the next program execution.!", "Alert for licence", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                MessageBox.Show("This license expired, you're using only core function of the software.\r\nContact  Contoso Rail\r\n(Thanks for your understanding) !", "License validity problem", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                // Any older expiry is reported as 1, so the return value alone
                                // does not separate it from a license with one day left.
                                result = 1;
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Invalid license, this license belong for a different machine.!" + Environment.NewLine + "See Administrator.", "License validity problem", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        Form1.PrintLog("License SN :" + tt + " NOT VALID" + obj.id);
                        result = -1;
                    }
                }
                catch (Exception)
                {
                    // The fallback repeats the same checks using privateKey.
                    if (useFallbackKey)
                    {
                        try
                        {
                            byte[] ai2 = new RabCrypto(privateKey, 507)
                            {
                                RSAxHashAlgorithm = hashAlgorithms[1]
                            }.Decrypt(Convert.FromBase64String(text), true, true);
                            DataLicense obj2 = (DataLicense)Util.DeserializeObject<DataLicense>(Encoding.UTF8.GetString(ai2));
                            LicenseExpiry = obj2.ExipedDateLic;
                            string tt2 = GetMachineId();
                            MachineId = tt2;
                            LicenseCode = obj2.Code;
                            if (tt2 == obj2.id)
                            {
                                if (obj2.ExipedDateLic > DateTime.Today)
                                {
                                    result = (int)(obj2.ExipedDateLic - DateTime.Today).TotalDays;
                                }
                                else
                                {
                                    TimeSpan timeSpan2 = obj2.ExipedDateLic - DateTime.Today;
                                    result = timeSpan2.Days;
                                    if (result == 0)
                                    {
                                        result = 192;
                                        MessageBox.Show("This license expired Today, the software will not takes any action in the next program execution.!", "Alert for licence", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    }
                                    else
                                    {
                                        MessageBox.Show("This license expired, you're using only core function of the software.\r\nContact  Contoso Rail\r\n(Thanks for your understanding) !", "License validity problem", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        result = 1;
                                    }
                                }
                            }
                            else
                            {
                                MessageBox.Show("Invalid license, this license belong for a different machine.!" + Environment.NewLine + "See Administrator.", "License validity problem", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                Form1.PrintLog("License SN :" + tt2 + " NOT VALID" + obj2.id);
                                result = -1;
                            }
                        }
                        catch (Exception)
                        {
                            // Reached for any exception inside the fallback block, including
                            // Base64, decryption, deserialization and hardware query errors.
                            MessageBox.Show("License Invalid Or Corrupted !", "License validity problem", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                            result = -1;
                        }
                    }
                }
            }
            else
            {
                // Calls GetMachineId again so the message shows the id to quote; exceptions from
                // it are not caught here.
                MessageBox.Show("No valid license found, contact your administrator with the local serial number : " + GetMachineId(), "License validity problem", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// Joins characters 1 to 7 of the upper-cased board serial (the first character is skipped)
        /// with the last 13 characters of a zero-padded IDE controller serial. For example, board
        /// serial "ABCDEFGHIJ" gives "BCDEFGH". The board value needs at least 8 characters and the
        /// padded serial at least 13, or Substring throws.
        /// </summary>
        public string GetMachineId()
        {
            string tb = "";
            try
            {
                ManagementClass managementClass = new ManagementClass("Win32_BaseBoard");
                foreach (ManagementBaseObject instance in managementClass.GetInstances())
                {
                    // With several board instances, the last one wins; a null SerialNumber throws
                    // here and the error marker is used instead, which gives an id starting with
                    // "BSNERRO".
                    tb = ((ManagementObject)instance).Properties["SerialNumber"].Value.ToString().ToUpper();
                }
            }
            catch
            {
                tb = "MBSNERROR";
            }
            string te = "";
            ArrayList arrayList = new ArrayList();
            // Collects IP-enabled adapters as ClientInfo rows; this query is outside any try, so a
            // WMI failure here leaves the method with an exception.
            foreach (ManagementObject item in new ManagementObjectSearcher("select Name,SystemName from Win32_NetworkAdapterConfiguration where IPEnabled= TRUE").Get())
            {
                ClientInfo clientInfo = new ClientInfo();
                clientInfo.PrimaryText = item["SystemName"].ToString();
                clientInfo.SecondaryText = item["Name"].ToString();
                arrayList.Add(clientInfo);
            }
            ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("SELECT SerialNumber,Caption FROM Win32_IDEController");
            // num steps through adapter indices 1, 3, 5 and so on, one per controller, so the n-th
            // controller pairs with adapter 2n−1 and controllers past the end of the list are
            // skipped.
            int num = 1;
            foreach (ManagementObject item2 in managementObjectSearcher.Get())
            {
                if (num < arrayList.Count)
                {
                    object obj = arrayList[num];
                    ClientInfo clientInfo2 = (ClientInfo)obj;
                    if (clientInfo2.SecondaryText != "[00000000] Direct Parallel Link Adapter")
                    {
                        if (item2["SerialNumber"] == null)
                        {
                            clientInfo2.TertiaryText = "EMPTY";
                        }
                        else
                        {
                            // te keeps the serial of the last qualifying controller; a controller
                            // with a null serial leaves te unchanged.
                            te = item2["SerialNumber"].ToString();
                        }
                    }
                }
                num += 2;
            }
            te = te.ToUpper();
            te = te.Trim();
            // Adds one zero for each odd i below 20 minus the length. For example, 16 characters
            // give num2 4 and i = 1, 3, so two zeros are added for 18 characters, and 18
            // characters get one zero.
            if (te.Length < 20)
            {
                int num2 = 20 - te.Length;
                for (int i = 1; i < num2; i += 2)
                {
                    te += "0";
                }
            }

            return tb.Substring(1, 7) + te.Substring(te.Length - 13, 13);


        }

        /// <summary>
        /// Returns the MACAddress of the last adapter matching NetConnectionStatus 2, or "" when
        /// none match. If the query throws, or a match has no MACAddress, it returns whatever value
        /// was gathered so far.
        /// </summary>
        public string GetSystemUuid()
        {
            string result = "";
            try
            {
                ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("select * from Win32_NetworkAdapter where NetConnectionStatus=2");
                foreach (ManagementBaseObject item in managementObjectSearcher.Get())
                {
                    result = item["MACAddress"].ToString();
                }
                return result;
            }
            catch (Exception)
            {
                return result;
            }
        }

        /// <summary>
        /// Reverses character by character through LINQ; null input throws ArgumentNullException.
        /// </summary>
        public string ReverseString(string reversByte)
        {
            return new string(reversByte.Reverse().ToArray());
        }

        /// <summary>
        /// Any exception while opening the stream, such as a DNS or HTTP failure, counts as no
        /// connection; the stream is closed unread.
        /// </summary>
        public bool HasInternetConnection()
        {
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    using (webClient.OpenRead("http://www.google.com"))
                    {
                        return true;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Sends a 3-byte echo with a 505 ms timeout; a status other than Success, or any exception
        /// such as an unresolvable host, returns false.
        /// </summary>
        public bool CanPingServer()
        {
            Ping ping = new Ping();
            byte[] buffer = new byte[3];
            PingOptions pingOptions = new PingOptions();
            try
            {
                PingReply pingReply = ping.Send("www.google.com", 505, buffer, pingOptions);
                if (pingReply == null)
                {
                    return false;
                }
                int result = (pingReply.Status == IPStatus.Success) ? 1 : 0;
                return result != 0;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false only when the activation file decrypts, its id matches this machine, its
        /// sn matches LicenseCode, and both the activation and the last execution are at least a
        /// day old; any mismatch or recent time keeps true. An unreadable file triggers Activate,
        /// and a missing file does so only when print is true.
        /// </summary>
        public bool IsActivated(bool print, string tb)
        {
            bool result = true;
            string path = AppDomain.CurrentDomain.BaseDirectory + "License\\License_Activation";
            if (File.Exists(path))
            {
                try
                {
                    DataActivation dataActivation = (DataActivation)Util.DeserializeObject<DataActivation>(LicenseCrypto.DecryptText(File.ReadAllText(path)));
                    if (GetMachineId() == dataActivation.id && LicenseCode == dataActivation.sn)
                    {
                        DateTime now = DateTime.Now;
                        // Example: activated 3 days ago and last run 25 hours ago gives 3.0 and
                        // 1.04 days, both at least 1, so the result is false; a last run 23 hours
                        // ago keeps true.
                        if ((now - dataActivation.date_activation).TotalDays >= 1.0)
                        {
                            if ((now - dataActivation.last_execution).TotalDays >= 1.0)
                            {
                                result = false;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    result = Activate(tb);
                }
            }
            else if (print)
            {
                result = Activate(tb);
            }
            return result;
        }

        /// <summary>
        /// Writes a new record that stores tb as sn and the hardware id, with the fetched time as
        /// both dates, encrypted through LicenseCrypto.EncryptText. It returns false after writing.
        /// It returns true and writes nothing when the fetched date has year 1, the year of
        /// DateTime's default value. WriteAllText throws if the License folder is missing.
        /// </summary>
        public bool Activate(string tb)
        {
            bool result = true;
            DateTime nISTDate = RAILMASTER.Util.GetFastestNISTDate();
            if (nISTDate.Year != 1)
            {
                string text = RAILMASTER.Util.SerializeObject(new DataActivation
                {
                    sn = tb,
                    id = GetMachineId(),
                    date_activation = nISTDate,
                    last_execution = nISTDate
                });
                text = LicenseCrypto.EncryptText(text);
                File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "License\\License_Activation", text);
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Stamps last_execution with the local clock, whereas Activate uses the fetched time, and
        /// returns true whether or not the file exists. Decryption, deserialization and write
        /// errors propagate because nothing is caught.
        /// </summary>
        public bool UpdateLastExecution()
        {
            bool result = true;
            string path = AppDomain.CurrentDomain.BaseDirectory + "License\\License_Activation";
            if (File.Exists(path))
            {
                DataActivation dataActivation = (DataActivation)Util.DeserializeObject<DataActivation>(LicenseCrypto.DecryptText(File.ReadAllText(path)));
                DateTime now = DateTime.Now;
                dataActivation.last_execution = now;
                string text = RAILMASTER.Util.SerializeObject(dataActivation);
                text = LicenseCrypto.EncryptText(text);
                File.WriteAllText(path, text);
                result = true;
            }
            return result;
        }
    }
}

namespace Support2
{
    /// <summary>
    /// One row of the hardware query: system name, adapter or disk name, and disk serial.
    /// </summary>
    public class ClientInfo
    {
        public string PrimaryText;
        public string SecondaryText;
        public string TertiaryText;
    }
}
