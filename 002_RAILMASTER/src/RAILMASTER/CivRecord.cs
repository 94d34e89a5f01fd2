using System;

namespace RAILMASTER
{
    /// <summary>
    /// The report of one injector test run: kept in idm.db by IdentityStore and sent, one row per
    /// test point, to dbo.InsertReport by ReportExporter. The field names are the ones
    /// ReportExporter reads; the comments give the InsertReport column each one fills.
    /// </summary>
    public class CivRecord
    {
        public DateTime Timestamp2;     // datetime_insert
        public string TrainId;          // operator
        public string Direction;        // serial_number
        public string StartStation;     // inj_type
        public string EndStation;       // bench_sn
        public byte PuzzleNumber;       // position
        public byte SensorCount;        // points
        public int Latitude;            // id_test_point
        public string Quality1;         // inj_result
        public string Quality2;         // inj_coding

        // One entry per test point.
        public byte[] SensorNumbers;    // current_point
        public int[] Longitudes;        // pressure
        public double[] MaxValues;      // value
        public double[] AverageValues;  // target
        public double[] MedianValues;   // tolerance
        public double[] SpaceValues;    // delta_target
        public double[] MaxDates;       // stddev
        public double[] MinDates;       // max_stddev
        public double[] KValues;        // oil_temp
        public string[] ClassValues;    // result_test_point
        public double[] Levels;         // correction
        public int[] Deltas;            // shots_number
        public int[] Heights;           // pulse

        public int riga_selezionata;
        public int ripetizioni_errore_consentite;
        public int failed_steps;
        public byte FailureCount;

        public void Initialize(string operatorName, string injType, byte position, string benchSerial, string serialNumber, byte points, int idTestPoint)
        {
            Timestamp2 = DateTime.Now;
            TrainId = operatorName;
            StartStation = injType;
            PuzzleNumber = position;
            EndStation = benchSerial;
            Direction = serialNumber;
            SensorCount = points;
            Latitude = idTestPoint;
            SensorNumbers = new byte[points];
            Longitudes = new int[points];
            MaxValues = new double[points];
            AverageValues = new double[points];
            MedianValues = new double[points];
            SpaceValues = new double[points];
            MaxDates = new double[points];
            MinDates = new double[points];
            KValues = new double[points];
            ClassValues = new string[points];
            Levels = new double[points];
            Deltas = new int[points];
            Heights = new int[points];
        }

        public void SetEntries(byte point, int pressure, int pulse, double target, double tolerance, double deltaTarget, int shots)
        {
            SensorNumbers[point] = point;
            Longitudes[point] = pressure;
            Heights[point] = pulse;
            AverageValues[point] = target;
            MedianValues[point] = tolerance;
            SpaceValues[point] = deltaTarget;
            Deltas[point] = shots;
        }

        public void SetRange(byte point, double value, double stddev, string result, double oilTemp)
        {
            MaxValues[point] = value;
            MaxDates[point] = stddev;
            ClassValues[point] = result;
            KValues[point] = oilTemp;
        }

        public void SetTolerance(byte point, double value, double stddev, string result, double oilTemp, double correction)
        {
            SetRange(point, value, stddev, result, oilTemp);
            Levels[point] = correction;
        }

        public void SetAliases(string injResult, string injCoding)
        {
            Quality1 = injResult;
            Quality2 = injCoding;
        }
    }
}
