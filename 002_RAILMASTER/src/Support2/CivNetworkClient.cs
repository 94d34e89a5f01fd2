using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using RAILMASTER;

namespace Support2
{
    /// <summary>
    /// Client of the remote coding server at BoardSetting.ip_addr:port. Each request is one TCP
    /// connection: the bench serial on the first line, then the CivProtocolData record as XML; the
    /// server answers with a CivProtocolDataResult record as XML and closes. When the server
    /// cannot be reached ConfigureServer returns false, and the requests return no answer (null,
    /// or a c_result with result false).
    /// </summary>
    public static class CivNetworkClient
    {
        private static IPEndPoint server;
        private static trgdata lastTarget;

        public static bool ConfigureServer(string ip, int port)
        {
            server = null;
            try
            {
                IPEndPoint endPoint = new IPEndPoint(IPAddress.Parse(ip), port);
                using (TcpClient client = new TcpClient())
                {
                    client.Connect(endPoint);
                }
                server = endPoint;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static string CheckCode(string serial, string code)
        {
            CivProtocolData request = new CivProtocolData();
            request.command = "CheckCode";
            request.code = code;
            CivProtocolDataResult? answer = Send(serial, request);
            return answer.HasValue ? answer.Value.data.code : null;
        }

        public static c_result RequestTargetResult(string serial, trgdata target, civdata[] points, civfam family, int rt)
        {
            CivProtocolData request = new CivProtocolData();
            request.command = "RequestTargetResult";
            request.my_trg = target;
            request.civdata_inj = points;
            request.currfam = family;
            request.rt = rt;
            CivProtocolDataResult? answer = Send(serial, request);
            return answer.HasValue ? answer.Value.data : default(c_result);
        }

        public static string InjectCivData(string serial, string oldCode, civfam family, civdata[] points, int rt)
        {
            CivProtocolData request = new CivProtocolData();
            request.command = "InjectCivData";
            request.code = oldCode;
            request.currfam = family;
            request.civdata_inj = points;
            request.rt = rt;
            CivProtocolDataResult? answer = Send(serial, request);
            if (!answer.HasValue)
            {
                return null;
            }
            lastTarget = answer.Value.trg_res;
            return answer.Value.data.code;
        }

        /// <summary>
        /// The target the server sent with its last InjectCivData answer.
        /// </summary>
        public static trgdata GetLastTarget()
        {
            return lastTarget;
        }

        private static CivProtocolDataResult? Send(string serial, CivProtocolData request)
        {
            if (server == null)
            {
                return null;
            }
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    client.Connect(server);
                    NetworkStream stream = client.GetStream();
                    byte[] data = Encoding.UTF8.GetBytes(serial + "\n" + Util.SerializeObject(request));
                    stream.Write(data, 0, data.Length);
                    client.Client.Shutdown(SocketShutdown.Send);
                    string reply = new StreamReader(stream, Encoding.UTF8).ReadToEnd();
                    object answer = Util.DeserializeObject<CivProtocolDataResult>(reply);
                    if (answer == null)
                    {
                        return null;
                    }
                    return (CivProtocolDataResult)answer;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
