/*
 * Ties a license to the machine. It reads the serial number of the first physical disk through
 * WMI, joins it with a product key, hashes the text with MD5 into a digit string, and stores that
 * string under HKEY_LOCAL_MACHINE. RegistrationVerification later recomputes the same string and
 * compares it with the stored value, but only while IsValidDate reports that the current time is
 * before its target date.
 */
using System;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace obsaNex
{
    public class KeyForApp
    {
        /// <summary>
        /// 获取硬件唯一序列号
        /// </summary>
        /// <returns></returns>
        public static string ObtainHardwareSerialNumber()
        {
            // Queries only the Win32_DiskDrive instance for PHYSICALDRIVE0. Get loads its
            // properties, and a null SerialNumber makes the ToString call throw.
            ManagementObject m_cObj = new ManagementObject("Win32_DiskDrive.DeviceID=\"\\\\\\\\.\\\\PHYSICALDRIVE0\"");
            m_cObj.Get();
            return m_cObj.GetPropertyValue("SerialNumber").ToString();
        }

        /// <summary>
        /// 利用序列号和产品进行加密为MD5码
        /// </summary>
        /// <param name="SerialNumbers"></param>
        /// <param name="ProductKey"></param>
        /// <returns></returns>
        public static string CalculateMD5CipherText(string SerialNumbers, string ProductKey)
        {
            string rr = "";
            string SerialNumbersProductKeys = SerialNumbers + ProductKey;
            byte[] serialNumbersProductKeys = Encoding.Default.GetBytes(SerialNumbersProductKeys);
            var mD5CryptoServiceProvider0 = new MD5CryptoServiceProvider();
            byte[] dataAfterCipherText = mD5CryptoServiceProvider0.ComputeHash(serialNumbersProductKeys);
            // Each hash byte is appended as its decimal value with no padding or separator, so
            // bytes 7, 200 and 15 give "720015". The 16 MD5 bytes produce 16 to 48 digits, and
            // this string is what gets stored and compared.
            for (int i = 0; i < dataAfterCipherText.Length; i++)
            {
                rr += dataAfterCipherText[i];
            }
            return rr;
        }

        /// <summary>
        /// 注册表注册，产品名，加密后的明文，同时产品Key用于验证
        /// 
        /// </summary>
        /// <param name="LicenseCodeFromUser"></param>
        /// <param name="ProductName"></param>
        /// <param name="ProductKey"></param>
        public static void CreatingRegistryKey(string LicenseCodeFromUser, string ProductName, string ProductKey)
        {
            var registryKey0 = Registry.LocalMachine.CreateSubKey("SOFTWARE\\\\" + ProductName);
            // Stores the hash of this machine's disk serial and ProductKey under the value name
            // LicenseCode. Writing under LocalMachine normally requires administrator rights.
            registryKey0.SetValue("LicenseCode", CalculateMD5CipherText(ObtainHardwareSerialNumber(), ProductKey));
        }

        /// <summary>
        /// 验证注册
        /// </summary>
        /// <param name="ProductName"></param>
        /// <param name="ProductKey"></param>
        /// <returns></returns>
        public static bool RegistrationVerification(string ProductName, string ProductKey)
        {
            // The date check comes first, so once the target date has passed, verification returns
            // false without reading the registry or querying WMI.
            if (IsValidDate())
            {
                var registryKey0 = Registry.LocalMachine.OpenSubKey("SOFTWARE\\\\" + ProductName);
                // A missing key, or a missing LicenseCode value, counts as unregistered instead of
                // throwing.
                if (registryKey0 == null) return false;
                object v = registryKey0.GetValue("LicenseCode");
                if (v == null) return false;
                string LicenseCode = v.ToString();
                string SerialNumbersProductKeys = CalculateMD5CipherText(ObtainHardwareSerialNumber(), ProductKey);
                // The stored code is compared with a freshly computed hash, so a different first
                // disk or a different ProductKey stops it from matching.
                return LicenseCode == SerialNumbersProductKeys;
            }
            else
                return false;
        }

        /// <summary>
        /// 算法数据时间验证
        /// </summary>
        /// <returns></returns>
        public static bool IsValidDate(string TargetDate = "2025-8-15")
        {
            DateTime timeOfNow = DateTime.Now;
            string createDay = TargetDate;
            // DateTime.Parse reads TargetDate with the current culture, and the comparison uses
            // local time. The method returns true only while the target lies strictly in the
            // future.
            DateTime targetDateTime = DateTime.Parse(createDay);
            if (targetDateTime > timeOfNow)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
