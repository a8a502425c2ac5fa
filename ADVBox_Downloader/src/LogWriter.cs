using System;
using System.IO;

namespace ADVBox_Downloader
{
    /// <summary>
    /// 로그 : 프로그램 폴더의 Logs 폴더에 날짜별 파일로 기록
    /// </summary>
    public class LogWriter
    {
        /// <summary>
        /// 여러 스레드가 같은 파일에 기록하므로 한 번에 하나씩 쓴다.
        /// </summary>
        private static readonly Object lockObject = new Object();
        private String logPath;

        public LogWriter()
        {
            logPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
        }

        /// <summary>
        /// 로그 기록 : [시간] 내용
        /// </summary>
        public void Log(String message)
        {
            lock (lockObject)
            {
                try
                {
                    if (!Directory.Exists(logPath))
                    {
                        Directory.CreateDirectory(logPath);
                    }

                    String fileName = Path.Combine(logPath, String.Format("{0}.log", DateTime.Now.ToString("yyyyMMdd")));
                    File.AppendAllText(fileName, String.Format("[{0}] {1}{2}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), message, Environment.NewLine));
                }
                catch (Exception)
                {
                    // 로그 기록 실패는 프로그램 동작을 멈추지 않는다.
                }
            }
        }
    }
}
