/*
 * Keeps calibration points sorted by Measured and maps a measured value to a programmed one by
 * piecewise linear interpolation, and stores both calibration points and RPO pairs as XML.
 * CalibrationTable's list must stay sorted for Execute's binary search: AddPoint inserts in order,
 * and LoadTable sorts after deserializing. ManagRpoData keeps a plain list in insertion order, and
 * its load method returns a fresh list instead of filling its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using log4net;

namespace RAILMASTER
{
    // ---- CalibrationTable ----

    public class CalibrationPoint
    {
        public double Measured;
        public double Programmed;
        public CalibrationPoint(double X, double Y)
        {
            this.Measured = X;
            this.Programmed = Y;
        }
        public CalibrationPoint()
        {
        }
    }

    public class CalibrationTable
    {
        private List<CalibrationPoint> InterpolationTable;

        public CalibrationTable()
        {
            InterpolationTable = new List<CalibrationPoint>();
        }

        public void AddPoint(CalibrationPoint cp)
        {
            // The comparer looks only at Measured, so a point with an already present Measured
            // value is found and dropped, and the stored Programmed value is kept.
            int Result = InterpolationTable.BinarySearch(cp, new ComparePoints());
            if (Result >= 0)
                return;
            // ~Result is the insertion index that keeps the order: with Measured 1 and 3 stored,
            // adding 2 gives Result = ~1, so it goes in at index 1.
            InterpolationTable.Insert(~Result, cp);
        }

        public void RemovePoint(CalibrationPoint cp)
        {
            // CalibrationPoint does not override Equals, so only the same instance is removed, not
            // an equal-valued copy.
            InterpolationTable.Remove(cp);
        }

        public void RemoveAllPoints()
        {
            InterpolationTable.Clear();
        }

        public System.Collections.IEnumerator GetPointsEnumerator()
        {
            return InterpolationTable.GetEnumerator();
        }

        private class ComparePoints : IComparer<CalibrationPoint>
        {
            public int Compare(CalibrationPoint P1, CalibrationPoint P2)
            {
                double x = P1.Measured;
                return x.CompareTo(P2.Measured);
            }
        }
        public double Execute(double Px)
        {
            // With zero or one point the input is returned unchanged, even if negative, because
            // the zero clamp below is skipped.
            if (InterpolationTable.Count < 2)
              return Px;

            int Result = InterpolationTable.BinarySearch(new CalibrationPoint(Px, 0), new ComparePoints());
            double NewPy;
            if (Result >= 0)
                NewPy = this.InterpolationTable[Result].Programmed;
            else
            {
                int NegResult = ~Result;
                // Clamping the index to 1..Count-1 always gives two neighbours, so values beyond
                // either end are extrapolated along the first or last segment. With points (0,0)
                // and (10,20), Px = 15 gives ~Result = 2, clamped to 1, and NewPy = 0 + 15*20/10 =
                // 30.
                if (NegResult == InterpolationTable.Count)
                    NegResult -= 1;
                if (NegResult == 0)
                    NegResult += 1;
                double Py0 = this.InterpolationTable[NegResult - 1].Programmed;
                double Px0 = this.InterpolationTable[NegResult - 1].Measured;
                double Py1 = this.InterpolationTable[NegResult].Programmed;
                double Px1 = this.InterpolationTable[NegResult].Measured;
                NewPy = Py0 + (Px - Px0) * (Py1 - Py0) / (Px1 - Px0);
            }

            // Negative results, possible through extrapolation below the first point, are clamped
            // to zero.
            if (NewPy >= 0)
            {
                return NewPy;
            }
            else
                return 0;
        }

        public void LoadTable(FileInfo FileWithTheTable)
        {
            System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(InterpolationTable.GetType());
            // The old list is cleared before reading, so if the file cannot be opened or parsed
            // the table is left empty.
            InterpolationTable.Clear();
            using (StreamReader sw = new StreamReader(FileWithTheTable.FullName))
                this.InterpolationTable = (List<CalibrationPoint>)xmlSerializer.Deserialize(sw.BaseStream);
            // The file order is not trusted, and the sort restores the order that BinarySearch in
            // AddPoint and Execute needs.
            InterpolationTable.Sort(new ComparePoints());
        }
        public void LoadTable(String filename)
        {
            try
            {
                string path = AppDomain.CurrentDomain.BaseDirectory;
                FileInfo fi;
                // The user config folder is preferred, and the factory folder is used without
                // checking that the file exists there. A missing factory file ends in the catch
                // below with the table emptied.
                string all_filename = path + Form1.ConfigFolder + filename;
                if (File.Exists(all_filename))
                {
                    fi = new FileInfo(all_filename);
                }
                else
                    fi = new FileInfo(path + Form1.ConfigFactoryFolder + filename);
                Form1.PrintLog("LoadCalTable(Filename)-" + fi.FullName);
                this.LoadTable(fi);
            }
            catch (Exception ex)
            {
                ILog writer = LogManager.GetLogger("ETraceCore.Etrace.ElectroWork.SpeedLimit");
                writer.Error("Ошибка -" + ex.Message);
            }
        }

        public void LoadSpeedTable()
        {
            try
            {
                // Unlike LoadTable(String), there is no factory fallback, and a missing file only
                // logs an error and leaves the current table untouched.
                string path = AppDomain.CurrentDomain.BaseDirectory + Form1.ConfigFolder + "CalibSpL.xml";
                if (File.Exists(path))
                {
                    FileInfo fi = new FileInfo(path);
                    LoadTable(fi);
                }
                else
                {
                    ILog writer = LogManager.GetLogger("ETraceCore.Etrace.ElectroWork.SpeedLimit");
                    writer.Error("Не найден конфигурационный файл скоростемера.");
                }
            }
            catch (Exception ex)
            {
                ILog writer = LogManager.GetLogger("ETraceCore.Etrace.ElectroWork.SpeedLimit");
                writer.Error("Ошибка при подгрузке калибровочной таблицы AK -" + ex.Message);
            }
        }    


        public void SaveTable(FileInfo FileWithTheTable)
        {
            System.Xml.Serialization.XmlSerializer xmlSerializer2 = new System.Xml.Serialization.XmlSerializer(InterpolationTable.GetType());
            // StreamWriter overwrites any existing file, and the points are written in their
            // sorted order.
            using (StreamWriter sw2 = new StreamWriter(FileWithTheTable.FullName))
                xmlSerializer2.Serialize(sw2.BaseStream, InterpolationTable);
        }
    }


    public class RpoData { 
        public float measured;
        public float programmed;

        public RpoData(float meas, float prog) {
            measured = meas;
            programmed = prog;
        }

        public RpoData() { }
    }


    // ---- RpoData ----
    class ManagRpoData
    {
        public List<RpoData> lst_rpo;
        public ManagRpoData()
        {
            this.lst_rpo = new List<RpoData>();
        }

        public List<RpoData> GetList()
        {
            return this.lst_rpo;
        }

        public void SetList(List<RpoData> list_new)
        {
            // The old list is emptied before it is replaced, so a list obtained earlier from
            // GetList becomes empty. Passing that same list back here keeps its contents.
            if (!ReferenceEquals(this.lst_rpo, list_new))
                this.lst_rpo.Clear();
            this.lst_rpo = list_new;
        }

        public void AddPoint(float meas, float prog)
        {
            RpoData data = new RpoData(meas, prog);
            this.lst_rpo.Add(data);
        }

        //Function to load RPO data from file
        public List<RpoData> LoadRpoData(String filename)
        {
            // The deserialized list is returned but not stored, so lst_rpo is unchanged until the
            // caller passes it to SetList.
            System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(lst_rpo.GetType());
            using (StreamReader sw = new StreamReader(filename))
                return (List<RpoData>)xmlSerializer.Deserialize(sw.BaseStream);
        }
        //Function to store RPO data in file
        public void StoreRpoData(String filename, List<RpoData> lst_rpo_in)
        {
            // The serializer type comes from lst_rpo, but the caller's list is the one written,
            // and lst_rpo itself is not changed.
            System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(lst_rpo.GetType());
            using (StreamWriter sw = new StreamWriter(filename))
                xmlSerializer.Serialize(sw.BaseStream, lst_rpo_in);
        }
        //Function to store RPO data in file
        public void StoreRpoData(String filename)
        {
            System.Xml.Serialization.XmlSerializer xmlSerializer = new System.Xml.Serialization.XmlSerializer(lst_rpo.GetType());
            using (StreamWriter sw = new StreamWriter(filename))
                xmlSerializer.Serialize(sw.BaseStream, this.lst_rpo);
        }
    }
}
