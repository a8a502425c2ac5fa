using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ADVBox_Downloader
{
    /// <summary>
    /// 공통 기능 : 레지스트리, 암호화, 파일 정보
    /// </summary>
    public class CommonUtil
    {
        public LogWriter Log;

        /// <summary>
        /// 설정 레지스트리 경로 (제거시 Installer1.DeleteRegistry 가 삭제)
        /// </summary>
        private const String registryPath = @"SOFTWARE\SYTEBEX\ADVBox_Downloader";

        /// <summary>
        /// 비밀번호 암호화 키 (AES-256, 32 byte) 와 IV (16 byte)
        /// </summary>
        private static readonly byte[] aesKey = Encoding.UTF8.GetBytes("SYTEBEX_ADVBox_Downloader_AESKey");
        private static readonly byte[] aesIV = Encoding.UTF8.GetBytes("ADVBox_AES_IV_16");

        /// <summary>
        /// 파일 종류 아이콘 : imageList1 순서
        /// </summary>
        public enum imageList { PDF, JPG, TIF, XPS }

        #region Registry
        /// <summary>
        /// 레지스트리 값 읽기 : 없으면 기본값
        /// </summary>
        public String GetRegistry(String name, String defaultValue)
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registryPath))
                {
                    if (key == null) { return defaultValue; }

                    return key.GetValue(name, defaultValue).ToString();
                }
            }
            catch (Exception e)
            {
                Log.Log(String.Format("[{0}] {1}.{2}() - Exception : {3}",
                    Application.ProductName, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message));
                return defaultValue;
            }
        }

        /// <summary>
        /// 레지스트리 값 쓰기
        /// </summary>
        public Boolean SetRegistry(String name, String value)
        {
            try
            {
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(registryPath))
                {
                    key.SetValue(name, value);
                }
                return true;
            }
            catch (Exception e)
            {
                Log.Log(String.Format("[{0}] {1}.{2}() - Exception : {3}",
                    Application.ProductName, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, e.Message));
                return false;
            }
        }
        #endregion

        #region AES
        /// <summary>
        /// AES 암호화 : Base64 문자열
        /// </summary>
        public static String AES_encrypt(String plainText)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(aesKey, aesIV))
            {
                byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length));
            }
        }

        /// <summary>
        /// AES 복호화 : 빈 값은 String.Empty
        /// </summary>
        public static String AES_decrypt(String cipherText)
        {
            if (cipherText.Equals(String.Empty)) { return String.Empty; }

            using (Aes aes = Aes.Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(aesKey, aesIV))
            {
                byte[] cipherBytes = Convert.FromBase64String(cipherText);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipherBytes, 0, cipherBytes.Length));
            }
        }
        #endregion

        #region Form
        /// <summary>
        /// 같은 이름의 폼이 열려 있으면 false
        /// </summary>
        public static Boolean PreventEqualForm(String formName)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Name.Equals(formName)) { return false; }
            }
            return true;
        }
        #endregion

        #region File
        /// <summary>
        /// 파일 크기 표시 : Bytes, KB, MB, GB
        /// </summary>
        public static String GetFileSize(long length)
        {
            String[] units = { "Bytes", "KB", "MB", "GB" };
            Double size = length;
            int unit = 0;

            while (size >= 1024 && unit < units.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return String.Format("{0:0.##} {1}", size, units[unit]);
        }

        /// <summary>
        /// 파일 생성 후 기간(시간)이 지났으면 true
        /// </summary>
        public static Boolean CompareFileCreationTime(FileInfo fi, int hours)
        {
            return fi.CreationTime.AddHours(hours) < DateTime.Now;
        }
        #endregion
    }
}
