/*
 * Static helpers for a desktop application: reading network time from NIST over HTTP or the
 * daytime protocol, probing reachability by ping or an HTTP request, reading configuration and the
 * board serial, making random data, simple statistics, number parsing, XML serialization round
 * trips, substring extraction and assembly metadata. The methods are independent and share no
 * state, since each call builds its own Random, serializer or client. The network probes swallow
 * failures and return a fallback (a fixed date, false, or a message string), while the
 * serialization helpers other than DeserializeObject let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using RAILMASTER.Properties;

namespace RAILMASTER
{
	internal static class Util
	{
		public static DateTime GetNistTime()
		{
			// Fallback returned when the request or the header parse fails.
			DateTime result = Convert.ToDateTime("01.01.2001 00:00:00");
			try
			{
				WebRequest webRequest = WebRequest.Create("http://time.nist.gov/");
				// The Date header is parsed with 'GMT' as a quoted literal, so no zone conversion
				// happens: the result is the GMT clock reading with Kind Unspecified, unlike
				// GetFastestNISTDate, which converts to local time.
				result = DateTime.ParseExact(webRequest.GetResponse().Headers["Date"], "ddd, dd MMM yyyy HH:mm:ss 'GMT'", DateTimeFormatInfo.InvariantInfo, DateTimeStyles.AllowWhiteSpaces);
			}
			catch
			{
			}
			return result;
		}
		public static DateTime GetFastestNISTDate()
		{
			DateTime result = Convert.ToDateTime("01-01-2001 00:00:00");
			string[] hosts = new string[]
			{
				"time-a.nist.gov",
				"time-b.nist.gov",
				"time-nw.nist.gov",
				"utcnist.colorado.edu",
				"nist1.symmetricom.com"
			};
			// Ordering by a random key shuffles the host list, and Take(5) keeps all five hosts,
			// so each call tries every server in a random order until one answers.
			Random rnd = new Random();
			foreach (string item3 in (from item in hosts
			orderby rnd.NextDouble()
			select item).Take(5))
			{
				try
				{
					string s = string.Empty;
					// Port 13 is the daytime protocol: the server sends one text line and closes,
					// so ReadToEnd returns the whole reply.
					using (StreamReader streamReader = new StreamReader(new TcpClient(item3, 13).GetStream()))
					{
						s = streamReader.ReadToEnd();
					}
					if (!string.IsNullOrEmpty(s))
					{
						string[] array = s.Split(new char[]
						{
							' '
						});
						// A reply is parsed only if it carries the "UTC(NIST)" marker. Any
						// other reply falls through to the next host.
						if (array.Length >= 3 && s.Contains("UTC(NIST)"))
						{
							// The second space-separated token is the date as year-month-day with
							// a two-digit year, which is why 2000 is added below; the third token
							// is hour:minute:second.
							string[] array2 = array[1].Split(new char[]
							{
								'-'
							});
							string[] array3 = array[2].Split(new char[]
							{
								':'
							});
							DateTime value = new DateTime(Convert.ToInt32(array2[0]) + 2000, Convert.ToInt32(array2[1]), Convert.ToInt32(array2[2]), Convert.ToInt32(array3[0]), Convert.ToInt32(array3[1]), Convert.ToInt32(array3[2]));
							// The constructed value has Kind Unspecified, which ToLocalTime treats
							// as UTC, so the server's UTC reading is shifted to the machine's
							// zone.
							result = value.ToLocalTime();
							break;
						}
					}
				}
				catch
				{
				}
			}
			return result;
		}
		public static bool CanPingHost(string host)
		{
			Ping ping = new Ping();
			byte[] buffer = new byte[3];
			PingOptions options = new PingOptions();
			try
			{
				// The arguments are a 505 ms timeout and a 3-byte payload; an unresolvable host
				// throws and ends up returning false.
				PingReply pingReply = ping.Send(host, 505, buffer, options);
				bool result;
				if (pingReply != null)
				{
					result = (pingReply.Status == IPStatus.Success);
					return result;
				}
				result = false;
				return result;
			}
			catch (Exception)
			{
			}
			return false;
		}
		public static string GetConnectionStringByName(string name)
		{
			// Null when the configuration has no entry of that name.
			string result = null;
			ConnectionStringSettings connectionStringSettings = ConfigurationManager.ConnectionStrings[name];
			if (connectionStringSettings != null)
			{
				result = connectionStringSettings.ConnectionString;
			}
			return result;
		}
		public static bool CheckSQLServer()
		{
			// Only ICMP reachability of the DataSource host is tested, not whether the SQL service
			// accepts a connection.
			return Util.CanPingHost(new SqlConnectionStringBuilder(Settings.Default.ZenlerelConnectionString).DataSource);
		}
		public static string GetMBId()
		{
			string result = "";
			// Only the first Win32_BaseBoard instance is read; with none, the empty string is
			// returned.
			ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_BaseBoard");
			using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementObjectSearcher.Get().GetEnumerator())
			{
				if (enumerator.MoveNext())
				{
					ManagementObject managementObject = (ManagementObject)enumerator.Current;
					result = (string)managementObject["SerialNumber"];
				}
			}
			return result;
		}
		public static string GenerateRandomStr(int len)
		{
			Random random = new Random();
			// The byte count is random in [0, len), so the result can be empty; for len = 4 it
			// holds 0 to 3 bytes, which is at most 4 Base64 characters.
			byte[] buffer = new byte[random.Next(len)];
			random.NextBytes(buffer);
			return Convert.ToBase64String(buffer);
		}
		public static byte[] GenerateRandomBuffer(int len)
		{
			Random random = new Random();
			byte[] array = new byte[len];
			random.NextBytes(array);
			return array;
		}
		public static double GetStandardDeviation(List<double> doubleList)
		{
			double num = doubleList.Average();
			double num2 = 0.0;
			foreach (double current in doubleList)
			{
				num2 += (current - num) * (current - num);
			}
			// Dividing by Count rather than Count - 1 gives the population deviation: {2, 4} has
			// mean 3, squared deviations 1 + 1 = 2, 2 / 2 = 1, result 1. An empty list throws from
			// Average.
			double value = num2 / (double)doubleList.Count;
			return Math.Sqrt(value);
		}
		public static float ConvParamValue(string numero)
		{
			NumberFormatInfo numberFormatInfo = new NumberFormatInfo();
			// "NaN" is mapped to 0 rather than parsed as float NaN.
			if (numero == "NaN")
			{
				numero = "0";
			}
			try
			{
				numberFormatInfo.NumberDecimalSeparator = ".";
				// NumberStyles.Float allows no group separators, so "3,5" fails here and reaches
				// the retry, which reads the comma as the decimal separator; a failure there
				// propagates to the caller.
				return float.Parse(numero, NumberStyles.Float, numberFormatInfo);
			}
			catch (Exception)
			{
				numberFormatInfo.NumberDecimalSeparator = ",";
				return float.Parse(numero, numberFormatInfo);
			}
		}
		public static MemoryStream SerializeObjectInMs(object obj)
		{
			new XmlDocument();
			XmlSerializer xmlSerializer = new XmlSerializer(obj.GetType());
			MemoryStream memoryStream = new MemoryStream();
			xmlSerializer.Serialize(memoryStream, obj);
			// Rewound so the caller can read from the start, for example through
			// DeserializeStreamObject; the caller owns and disposes the stream.
			memoryStream.Position = 0L;
			return memoryStream;
		}
		public static string SerializeObject(object obj)
		{
			XmlDocument xmlDocument = new XmlDocument();
			XmlSerializer xmlSerializer = new XmlSerializer(obj.GetType());
			string innerXml;
			using (MemoryStream memoryStream = new MemoryStream())
			{
				xmlSerializer.Serialize(memoryStream, obj);
				memoryStream.Position = 0L;
				// Loading into an XmlDocument turns the serialized bytes into a string through
				// InnerXml, which DeserializeObject can read back.
				xmlDocument.Load(memoryStream);
				innerXml = xmlDocument.InnerXml;
			}
			return innerXml;
		}
		public static object DeserializeStreamObject<T>(MemoryStream stream)
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
			// Reads from the stream's current position; the caller casts the object to T, and
			// errors propagate.
			return xmlSerializer.Deserialize(stream);
		}
		public static object DeserializeFileObject<T>(string path)
		{
			object result;
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
			using (XmlReader xmlReader = XmlReader.Create(path))
			{
				result = xmlSerializer.Deserialize(xmlReader);
			}
			return result;
		}
		public static object DeserializeObject<T>(string data)
		{
			object result = null;
			StringReader stringReader = null;
			XmlTextReader xmlTextReader = null;
			try
			{
				stringReader = new StringReader(data);
				XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
				xmlTextReader = new XmlTextReader(stringReader);
				// With no resolver, external resources referenced by the document are not fetched.
				xmlTextReader.XmlResolver = null;
				result = xmlSerializer.Deserialize(xmlTextReader);
			}
			catch (Exception)
			{
			}
			finally
			{
				if (xmlTextReader != null)
				{
					xmlTextReader.Close();
				}
				if (stringReader != null)
				{
					stringReader.Close();
				}
			}
			return result;
		}
		public static string GetISOCurrencySymbol()
		{
			// Wraps the current region's code in parentheses, such as "(USD)".
			return "(" + RegionInfo.CurrentRegion.ISOCurrencySymbol + ")";
		}
		public static IEnumerable<string> EnclosedStrings(this string s, string begin, string end)
		{
			int num;
			// Each search resumes just after the previous end marker, so "a[x]b[y]" with "[" and
			// "]" yields "x" (begin at 1, end at 3), then "y" (begin at 5, end at 7), then stops
			// when no "[" follows index 8.
			for (int startIndex = s.IndexOf(begin, 0); startIndex >= 0; startIndex = s.IndexOf(begin, num + end.Length))
			{
				int num2 = startIndex + begin.Length;
				num = s.IndexOf(end, num2);
				// A begin marker without a later end marker ends the sequence.
				if (num < 0)
				{
					yield break;
				}
				yield return s.Substring(num2, num - num2);
			}
			yield break;
		}
		public static bool Equality(byte[] a1, byte[] b1)
		{
			// Arrays of different lengths differ; comparison then stops at the first unequal byte,
			// and a null argument throws.
			if (a1.Length != b1.Length)
			{
				return false;
			}
			int i = 0;
			while (i < a1.Length)
			{
				byte b2 = a1[i];
				byte b3 = b1[i];
				if (b2 != b3)
				{
					return false;
				}
				i++;
			}
			return true;
		}
		public static IEnumerable<string> GetSubStrings(string text, string start, string end)
		{
			// The lazy group takes the shortest text between delimiters, compared
			// case-insensitively; "." does not match newlines, so a pair split across lines is not
			// matched.
			return from match in Regex.Matches(text, string.Format("{0}(.*?){1}", Regex.Escape(start), Regex.Escape(end)), RegexOptions.IgnoreCase | RegexOptions.Multiline).Cast<Match>()
			select match.Groups[1].Value;
		}
		/// <summary>
		/// Properties use GetCallingAssembly, so they describe the assembly whose code reads them,
		/// not necessarily this one.
		/// </summary>
		public static class ApplicationInfo
		{
			public static Version Version
			{
				get
				{
					return Assembly.GetCallingAssembly().GetName().Version;
				}
			}
			public static string Title
			{
				get
				{
					object[] customAttributes = Assembly.GetCallingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
					if (customAttributes.Length > 0)
					{
						AssemblyTitleAttribute assemblyTitleAttribute = (AssemblyTitleAttribute)customAttributes[0];
						if (assemblyTitleAttribute.Title.Length > 0)
						{
							return assemblyTitleAttribute.Title;
						}
					}
					// Falls back to the file name of this assembly's CodeBase when the title
					// attribute is missing or empty.
					return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
				}
			}
			public static string ProductName
			{
				get
				{
					object[] customAttributes = Assembly.GetCallingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
					if (customAttributes.Length != 0)
					{
						return ((AssemblyProductAttribute)customAttributes[0]).Product;
					}
					return "";
				}
			}
			public static string Description
			{
				get
				{
					object[] customAttributes = Assembly.GetCallingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
					if (customAttributes.Length != 0)
					{
						return ((AssemblyDescriptionAttribute)customAttributes[0]).Description;
					}
					return "";
				}
			}
			public static string CopyrightHolder
			{
				get
				{
					object[] customAttributes = Assembly.GetCallingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
					if (customAttributes.Length != 0)
					{
						return ((AssemblyCopyrightAttribute)customAttributes[0]).Copyright;
					}
					return "";
				}
			}
			public static string CompanyName
			{
				get
				{
					object[] customAttributes = Assembly.GetCallingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
					if (customAttributes.Length != 0)
					{
						return ((AssemblyCompanyAttribute)customAttributes[0]).Company;
					}
					return "";
				}
			}
			public static string GetLastVersion()
			{
				string empty = "";
				if (Util.ApplicationInfo.CheckForInternetConnection())
				{
					try
					{
						// Walks ROOT/Version/details and overwrites the result at each details
						// element, so the Latest attribute of the last one wins; an empty string
						// is returned when none exist.
						using (IEnumerator<System.Xml.Linq.XElement> enumerator = System.Xml.Linq.XDocument.Load("https://updates.example/app/History/version.xml").Elements("ROOT").GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								System.Xml.Linq.XElement current = enumerator.Current;
								using (IEnumerator<System.Xml.Linq.XElement> enumerator2 = current.Elements("Version").GetEnumerator())
								{
									while (enumerator2.MoveNext())
									{
										System.Xml.Linq.XElement current2 = enumerator2.Current;
										using (IEnumerator<System.Xml.Linq.XElement> enumerator3 = current2.Elements("details").GetEnumerator())
										{
											while (enumerator3.MoveNext())
											{
												System.Xml.Linq.XElement current3 = enumerator3.Current;
												empty = current3.Attribute("Latest").Value;
											}
										}
									}
								}
							}
							return empty;
						}
					}
					catch (Exception ex)
					{
						// Errors, including a details element without Latest, return the exception
						// message, so callers get a version, an error text or the offline message
						// in the same string.
						return ex.Message;
					}
				}
				return "无法连接到互联网";
			}
			public static bool CheckForInternetConnection()
			{
				bool result;
				try
				{
					using (WebClient webClient = new WebClient())
					{
						// Any response that opens without an exception counts as connected; the
						// response body is not checked.
						using (webClient.OpenRead("http://google.com/generate_204"))
						{
							result = true;
						}
					}
				}
				catch
				{
					result = false;
				}
				return result;
			}
		}
	}
}
