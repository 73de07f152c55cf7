/*
 * Writes messages through two log4net loggers that the static constructor sets up once from the
 * application's XML configuration. General messages and exceptions go to "Logger" and to the
 * console; data messages go only to "DataLogger".
 */
using System;
using log4net;
using log4net.Config;

namespace ALRELIA.GP.gpConfig
{
	public class Logging
	{
        static ILog Logger;
        static ILog DataLogger;

		static Logging()
		{
			XmlConfigurator.Configure();

            Logger = LogManager.GetLogger("Logger");
            DataLogger = LogManager.GetLogger("DataLogger");
		}

		public static void LogMessage(string message)
		{
			Logger.Info(message);
			Console.WriteLine(message);
		}

		public static void DataLogMessage(string message)
		{
			DataLogger.Info(message);
		}

		public static void LogException(Exception exception)
		{
			Console.WriteLine(exception.ToString());
            // The placeholders are numbered by argument position, so the timestamp ({3}) prints
            // first although it is passed last.
            Logger.ErrorFormat("Date: {3} ; Source: {0} ; Details: {1} ; User: {2} \n\r\n\r", exception.Source, exception.ToString(), Environment.UserName, DateTime.Now);
		}

		public static void ShutDown()
		{
			// Closes all log4net appenders, so call it last; later messages may be lost.
			LogManager.Shutdown();
		}
	}
}
