/*
 * Static logger that on first use creates or overwrites logic.log in the current directory with
 * AutoFlush on. Each Write call then adds one numbered line, with a fixed text substituted for a
 * null or empty message.
 */
using System;
using System.IO;
namespace Valvito.CommonLogic
{
    public static class LogicalLog
    {
        public const string deserialization_message = "Десериализация объекта класса";
        private const string logFileName = "logic.log";
        private static StreamWriter sw = null;
        private static int msgNumber = 0;
        static LogicalLog()
        {
            sw = File.CreateText(logFileName);
            if (sw == null)
            {
                throw new NullReferenceException("Не удалось создать файл для логического лога");
            }
            sw.AutoFlush = true;
        }
        public static void Write(string message)
        {
            string msg = string.Empty;
            if (string.IsNullOrEmpty(message))
            {
                message = "Получено пустое или null сообщение";
            }
            // Numbering starts at 1 and rises by one per call; for example, the third message
            // becomes a tab, "3", a tab, then the text.
            msg = string.Format("\t{0}\t{1}", msgNumber = msgNumber + 1, message);
            sw.WriteLine(msg);
        }
    }
}
