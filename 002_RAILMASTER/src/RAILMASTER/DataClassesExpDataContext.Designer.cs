namespace RAILMASTER
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Reflection;
	using System.Linq.Expressions;
	using System;
	
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="Zenlerel")]
	public class DataClassesExpDataContext : System.Data.Linq.DataContext
	{
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		public DataClassesExpDataContext() : 
				base(global::RAILMASTER.Properties.Settings.Default.ZenlerelConnectionString, mappingSource)
		{
		}
		public DataClassesExpDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		public DataClassesExpDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		public DataClassesExpDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		public DataClassesExpDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.InsertReport")]
		public int InsertReport([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="SmallDateTime")] System.Nullable<System.DateTime> datetime_insert, [global::System.Data.Linq.Mapping.ParameterAttribute(Name="operator", DbType="NVarChar(50)")] string @operator, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(50)")] string serial_number, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(20)")] string inj_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(20)")] string bench_sn, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> position, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> points, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> current_point, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> id_test_point, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pressure, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> value, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> target, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> tolerance, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> delta_target, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> stddev, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> max_stddev, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> oil_temp, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NChar(10)")] string result_test_point, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Float")] System.Nullable<double> correction, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> shots_number, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(20)")] string inj_result, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(30)")] string inj_coding, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> pulse)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), datetime_insert, @operator, serial_number, inj_type, bench_sn, position, points, current_point, id_test_point, pressure, value, target, tolerance, delta_target, stddev, max_stddev, oil_temp, result_test_point, correction, shots_number, inj_result, inj_coding, pulse);
			return ((int)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.GetIDTestPoint")]
		public ISingleResult<GetIDTestPointResult> GetIDTestPoint([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(20)")] string inj_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> point)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), inj_type, point);
			return ((ISingleResult<GetIDTestPointResult>)(result.ReturnValue));
		}
		
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.GetTestPoint")]
		public ISingleResult<GetTestPointResult> GetTestPoint([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(20)")] string inj_type, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="TinyInt")] System.Nullable<byte> point)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), inj_type, point);
			return ((ISingleResult<GetTestPointResult>)(result.ReturnValue));
		}
	}
}
#pragma warning restore 1591
