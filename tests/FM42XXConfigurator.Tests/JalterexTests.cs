using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using Jalterex.Localization;
using Jalterex.Logging;
using Xunit;

namespace FM42XXConfigurator.Tests
{
    public class JalterexTests
    {
        [Fact]
        public void ConfiguredLoggerWritesToTheFileThatTheConfigurationNames()
        {
            String logFile = Path.Combine(Path.GetTempPath(), "jalterex-log-" + Guid.NewGuid().ToString("N") + ".txt");
            String configFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log4net.config.xml");
            File.WriteAllText(configFile,
                "<log4net><appender name=\"file\" type=\"log4net.Appender.FileAppender\"><file value=\"" + logFile + "\" />"
                + "<layout type=\"log4net.Layout.PatternLayout\"><conversionPattern value=\"%level %message%newline\" /></layout></appender>"
                + "<root><level value=\"DEBUG\" /><appender-ref ref=\"file\" /></root></log4net>");
            try
            {
                LogManager.Configure();
                LogManager.GetLogger(typeof(JalterexTests)).InfoFormat("written {0}", 42);
                LogManager.Shutdown();

                Assert.Contains("INFO written 42", File.ReadAllText(logFile));
            }
            finally
            {
                LogManager.ResetConfiguration();
                File.Delete(configFile);
                File.Delete(logFile);
            }
        }

        [Fact]
        public void LocalizedCulturesAreTheNeutralOneAndTheSatellites()
        {
            String folder = Path.Combine(Path.GetTempPath(), "jalterex-cultures-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(folder, "de"));
            Directory.CreateDirectory(Path.Combine(folder, "fr"));
            String assemblyPath = Path.Combine(folder, "Jalterex.dll");
            File.Copy(typeof(LogManager).Assembly.Location, assemblyPath);
            File.WriteAllText(Path.Combine(folder, "de", "Jalterex.resources.dll"), "");
            try
            {
                LocalizedCultureCollection cultures = new LocalizedCultureCollection(Assembly.LoadFile(assemblyPath));

                Assert.True(cultures.Contains(CultureInfo.GetCultureInfo("de")));
                Assert.True(cultures.Contains(cultures.EmbeddedResourceCulture));
                Assert.False(cultures.Contains(CultureInfo.GetCultureInfo("fr")));
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void BooleanConverterUsesTheResourceTexts()
        {
            BooleanTypeConverted converter = new BooleanTypeConverted();

            Assert.Equal("Yes", converter.ConvertTo(true, typeof(String)));
            Assert.Equal("No", converter.ConvertTo(false, typeof(String)));
            Assert.Equal(true, converter.ConvertFrom("Yes"));
            Assert.Equal(false, converter.ConvertFrom("No"));
        }
    }
}
