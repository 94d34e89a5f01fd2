/*
 * Defines two row classes that LINQ to SQL can fill from query results: one holds only a test
 * point id, the other a full test point row. Each public property has a Column attribute whose
 * Storage names its private field, so the mapper reads and writes that field directly instead of
 * going through the setter. The DbType strings give each SQL column's type and whether it allows
 * NULL. Columns that allow NULL are held in Nullable fields, so a database NULL comes back as
 * null.
 */
using System;
using System.Data.Linq.Mapping;

namespace RAILMASTER
{
    /// <summary>
    /// A row with only one column, the id; ID_TEST_POINT reads 0 until a value is filled in.
    /// </summary>
    public class GetIDTestPointResult
    {   
        private int _ID_TEST_POINT;
    
        /// <summary>
        /// Storage is matched to the field name as a plain string, so renaming _ID_TEST_POINT
        /// without changing this text breaks the mapping.
        /// </summary>
        [Column(Storage = "_ID_TEST_POINT", DbType = "Int NOT NULL")]
        public int ID_TEST_POINT
        {
            get
            {
                return this._ID_TEST_POINT;
            }
            set
            {
                // An equal value skips the write and the field ends up the same either way; no
                // change notification is raised on either path.
                if ((this._ID_TEST_POINT != value))
                    this._ID_TEST_POINT = value;
            }
        }
    }

    /// <summary>
    /// A full test point row: the six columns marked NOT NULL come first, and the eight nullable
    /// ones follow.
    /// </summary>
    public class GetTestPointResult
    {
        private int _ID_TEST_POINT;        
        private string _INJ_TYPE;        
        /// <summary>
        /// TinyInt maps to byte, so POINT can only hold 0 to 255.
        /// </summary>
        private byte _POINT;        
        private int _ID_CURRENT_PROFILE;        
        private string _NAME_TEST_POINT;        
        /// <summary>
        /// SmallDateTime NOT NULL maps to a non-nullable DateTime; the database column itself only
        /// keeps minute precision.
        /// </summary>
        private System.DateTime _DATETIME_INSERT;        
        /// <summary>
        /// Nullable because the Int column has no NOT NULL, so a NULL reads back as null rather
        /// than 0.
        /// </summary>
        private System.Nullable<int> _INJ_VERSION;        
        private System.Nullable<int> _PRESSURE;        
        private System.Nullable<int> _RPM_PUMP;        
        private System.Nullable<int> _TOTAL_PULSE;        
        /// <summary>
        /// SQL Server Float is double precision by default, which is why these three fields are
        /// double?.
        /// </summary>
        private System.Nullable<double> _TARGET;        
        private System.Nullable<double> _TOLERANCE;        
        private System.Nullable<double> _MAX_STDDEV;        
        private System.Nullable<int> _SHOTS_NUMBER;        
        [Column(Storage = "_ID_TEST_POINT", DbType = "Int NOT NULL")]
        public int ID_TEST_POINT
        {
            get
            {
                return this._ID_TEST_POINT;
            }
            set
            {
                if ((this._ID_TEST_POINT != value))
                    this._ID_TEST_POINT = value;
            }
        }

        /// <summary>
        /// CanBeNull = false matches NOT NULL for a reference-type column; value-type columns such
        /// as POINT need no such flag.
        /// </summary>
        [Column(Storage = "_INJ_TYPE", DbType = "NVarChar(20) NOT NULL", CanBeNull = false)]
        public string INJ_TYPE
        {
            get
            {
                return this._INJ_TYPE;
            }
            set
            {
                if ((this._INJ_TYPE != value))
                    this._INJ_TYPE = value;
            }
        }

        [Column(Storage = "_POINT", DbType = "TinyInt NOT NULL")]
        public byte POINT
        {
            get
            {
                return this._POINT;
            }
            set
            {
                if ((this._POINT != value))
                    this._POINT = value;
            }
        }

        [Column(Storage = "_ID_CURRENT_PROFILE", DbType = "Int NOT NULL")]
        public int ID_CURRENT_PROFILE
        {
            get
            {
                return this._ID_CURRENT_PROFILE;
            }
            set
            {
                if ((this._ID_CURRENT_PROFILE != value))
                    this._ID_CURRENT_PROFILE = value;
            }
        }

        [Column(Storage = "_NAME_TEST_POINT", DbType = "NVarChar(20) NOT NULL", CanBeNull = false)]
        public string NAME_TEST_POINT
        {
            get
            {
                return this._NAME_TEST_POINT;
            }
            set
            {
                if ((this._NAME_TEST_POINT != value))
                    this._NAME_TEST_POINT = value;
            }
        }

        [Column(Storage = "_DATETIME_INSERT", DbType = "SmallDateTime NOT NULL")]
        public System.DateTime DATETIME_INSERT
        {
            get
            {
                return this._DATETIME_INSERT;
            }
            set
            {
                if ((this._DATETIME_INSERT != value))
                    this._DATETIME_INSERT = value;
            }
        }

        [Column(Storage = "_INJ_VERSION", DbType = "Int")]
        public System.Nullable<int> INJ_VERSION
        {
            get
            {
                return this._INJ_VERSION;
            }
            set
            {
                // For Nullable<int> the != operator is lifted: null against 5 is unequal, so the
                // value is written, while null against null is equal and skipped.
                if ((this._INJ_VERSION != value))
                    this._INJ_VERSION = value;
            }
        }

        [Column(Storage = "_PRESSURE", DbType = "Int")]
        public System.Nullable<int> PRESSURE
        {
            get
            {
                return this._PRESSURE;
            }
            set
            {
                if ((this._PRESSURE != value))
                    this._PRESSURE = value;
            }
        }

        [Column(Storage = "_RPM_PUMP", DbType = "Int")]
        public System.Nullable<int> RPM_PUMP
        {
            get
            {
                return this._RPM_PUMP;
            }
            set
            {
                if ((this._RPM_PUMP != value))
                    this._RPM_PUMP = value;
            }
        }

        [Column(Storage = "_TOTAL_PULSE", DbType = "Int")]
        public System.Nullable<int> TOTAL_PULSE
        {
            get
            {
                return this._TOTAL_PULSE;
            }
            set
            {
                if ((this._TOTAL_PULSE != value))
                    this._TOTAL_PULSE = value;
            }
        }

        [Column(Storage = "_TARGET", DbType = "Float")]
        public System.Nullable<double> TARGET
        {
            get
            {
                return this._TARGET;
            }
            set
            {
                // With double?, NaN != NaN is true, so assigning NaN writes every time, even when
                // the field already holds NaN.
                if ((this._TARGET != value))
                    this._TARGET = value;
            }
        }

        [Column(Storage = "_TOLERANCE", DbType = "Float")]
        public System.Nullable<double> TOLERANCE
        {
            get
            {
                return this._TOLERANCE;
            }
            set
            {
                if ((this._TOLERANCE != value))
                    this._TOLERANCE = value;
            }
        }

        [Column(Storage = "_MAX_STDDEV", DbType = "Float")]
        public System.Nullable<double> MAX_STDDEV
        {
            get
            {
                return this._MAX_STDDEV;
            }
            set
            {
                if ((this._MAX_STDDEV != value))
                    this._MAX_STDDEV = value;
            }
        }

        [Column(Storage = "_SHOTS_NUMBER", DbType = "Int")]
        public System.Nullable<int> SHOTS_NUMBER
        {
            get
            {
                return this._SHOTS_NUMBER;
            }
            set
            {
                // SHOTS_NUMBER follows the same pattern as the other nullable Int columns; null
                // means the row had NULL in that column.
                if ((this._SHOTS_NUMBER != value))
                    this._SHOTS_NUMBER = value;
            }
        }
    }
}
