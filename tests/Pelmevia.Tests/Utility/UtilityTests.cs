/*
 * Tests two static utilities: registry access resolved against a replaceable product key, and a
 * file logger filtered by level. Each test points the shared static state at a fresh key or
 * temporary file.
 */
using System;
using System.IO;
using Pelmevia.Utility;
using Xunit;

namespace Pelmevia.Tests.Utility
{
    public class UtilityTests
    {
        [Fact]
        public void RegistryKeysAreRelativeToTheProductKeyUnlessAbsolute()
        {
            // A GUID-named key keeps values left by earlier runs from satisfying the reads.
            string sProduct = "Software\\PelmeviaTests\\" + Guid.NewGuid().ToString("N") + "\\";
            string sOldProduct = PelmeviaRegistry.BaseProductKey;
            PelmeviaRegistry.BaseProductKey = sProduct;

            // A relative key such as "Options" resolves under BaseProductKey, so the value reads
            // back through the full absolute path.
            PelmeviaRegistry.SetRegistryValue("Options", "Service Port", 10002);
            Assert.Equal(10002, PelmeviaRegistry.GetRegistryValueAsInt(sProduct + "Options\\", "Service Port", 0));

            PelmeviaRegistry.SetRegistryValue(sProduct + "Options\\", "Server", "dbhost");
            Assert.Equal("dbhost", PelmeviaRegistry.GetRegistryValueAsString("Options", "Server", ""));
            Assert.Equal("dbhost", PelmeviaRegistry.GetRegistryValueAsString(sProduct, "Options", "Server", ""));

            // Current-user values are kept apart from the other registry calls, so the plain read
            // of the same key and name returns its default 0.
            PelmeviaRegistry.SetCurrentUserRegistryValue("Options", "Time Server Port", 10003);
            Assert.Equal(10003, PelmeviaRegistry.GetCurrentUserRegistryValueAsInt("Options", "Time Server Port", 0));
            Assert.Equal(0, PelmeviaRegistry.GetRegistryValueAsInt("Options", "Time Server Port", 0));
            Assert.Equal("none", PelmeviaRegistry.GetCurrentUserRegistryValueAsString("Missing", "Value", "none"));
            // Puts back the shared product key for tests that run after this one.
            PelmeviaRegistry.BaseProductKey = sOldProduct;
        }

        [Fact]
        public void LoggerWritesAtAndAboveItsLevelOnly()
        {
            string sFile = Path.GetTempFileName();
            PelmeviaLogger.LogFileName = sFile;
            PelmeviaLogger.LogMachineInfo = false;
            // With the level at Error, the Info message falls below it, and the Error and Fatal
            // messages pass.
            PelmeviaLogger.LogLevel = (int)WtLogLevel.Error;

            PelmeviaLogger.Log(WtLogLevel.Info, "below the level");
            PelmeviaLogger.Log(WtLogLevel.Error, "at the level");
            PelmeviaLogger.Log(WtLogLevel.Fatal, "above the level");

            string sLog = File.ReadAllText(sFile);
            Assert.DoesNotContain("below the level", sLog);
            Assert.Contains("at the level", sLog);
            Assert.Contains("above the level", sLog);
            File.Delete(sFile);
        }
    }
}
