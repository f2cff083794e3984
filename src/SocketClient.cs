/*
 * Runs a one-shot license activation on a background thread. It connects over TCP to the given
 * IPv4 address and port and reads one reply. If the reply text is exactly "1", it writes this
 * machine's license code to the registry and sets MainWindow.Model.IsVerification from a fresh
 * check. Exceptions thrown during this sequence are written to the active AutoCAD document's
 * editor.
 */
using Quick3.ReinforcedConcrete;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AcAp = Autodesk.AutoCAD.ApplicationServices.Application;

namespace obsaNex
{
    public class SocketClient
    {
        static Socket gurgleClient;
        public static string NewVer = "";
        public static void Link(string ip, int end)
        {
            Thread th = new Thread(() => csGru(ip, end));
            // As a background thread it does not keep the process alive, and Link returns
            // immediately.
            th.IsBackground = true;
            th.Start();
        }

        static void csGru(string ip, int end)
        {
            var doc = AcAp.DocumentManager.MdiActiveDocument;
            var Ed = doc.Editor;
            try
            {
                //获取授权码
                string code = KeyForApp.CalculateMD5CipherText(KeyForApp.ObtainHardwareSerialNumber(),
                     eRcAppliction.ProductKey);
                byte[] gurgleBack = new byte[999999 + 104 + code.Length];

                var gurglePoint0 = new IPEndPoint(IPAddress.Parse(Convert.ToString(ip)), Convert.ToInt32(end)); //获取IP

                gurgleClient = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                gurgleClient.Connect(gurglePoint0);

                //获取授权信息
                int len = gurgleClient.Receive(gurgleBack); //接受
                string s0 = System.Text.Encoding.UTF8.GetString(gurgleBack, 0, len);

                if (s0 == "1")
                {
                    KeyForApp.CreatingRegistryKey(SocketClient.NewVer, eRcAppliction.ApplictionName,
                     eRcAppliction.ProductKey);
                    MainWindow.Model.IsVerification = KeyForApp.RegistrationVerification(eRcAppliction.ApplictionName, eRcAppliction.ProductKey);
                }
                gurgleClient.Close();
            }
            catch (Exception e)
            {
                Ed.WriteMessage(e.Message);
            }
        }
    }
}
