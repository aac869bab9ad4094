/*
 * Checks Tool's machine-identity and registration helpers by writing wmi.txt and DevComponents.dll
 * into the program folder before each call. Dispose deletes both files. File.Delete does not throw
 * for a missing file, so each test starts without them whatever the last one wrote.
 */
using System;
using System.IO;
using System.Management;
using Xunit;

namespace GaoKao.Tests
{
    /// <summary>
    /// The WMI stand-in reads wmi.txt beside the program; Isreg reads DevComponents.dll there.
    /// </summary>
    public class WmiTests : IDisposable
    {
        private readonly string wmi = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wmi.txt");
        private readonly string code = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DevComponents.dll");

        public void Dispose()
        {
            File.Delete(wmi);
            File.Delete(code);
        }

        [Fact]
        public void GetCpu_IsProcessorIdUpperCasedPlusLS()
        {
            // Without wmi.txt there is no processor id, so only the "LS" suffix is left.
            Assert.Equal("LS", Tool.GetCpu());
            File.WriteAllText(wmi, "Win32_Processor ProcessorId=bfebfbff000906ea\n");
            // The lowercase id comes back uppercased, with "LS" appended.
            Assert.Equal("BFEBFBFF000906EALS", Tool.GetCpu());
        }

        [Fact]
        public void GetDiskVolumeSerialNumber_IsMD5OfDriveD_ThrowsWithoutIt()
        {
            File.WriteAllText(wmi, "win32_logicaldisk.deviceid=\"c:\" VolumeSerialNumber=00000000\n");
            // Only drive C is listed, so the lookup of drive D throws ManagementException.
            Assert.Throws<ManagementException>(() => Tool.GetDiskVolumeSerialNumber());
            File.AppendAllText(wmi, "win32_logicaldisk.deviceid=\"d:\" VolumeSerialNumber=1A2B3C4D\n");
            Assert.Equal(Tool.MD5("1A2B3C4D"), Tool.GetDiskVolumeSerialNumber());
        }

        [Fact]
        public void GetRegNumber_KeepsTheLastLine()
        {
            File.WriteAllText(code, "first\nAAAA-BBBB-CCCC-DDDD\n");
            // Only the last line of DevComponents.dll is taken as the code.
            Assert.Equal("AAAA-BBBB-CCCC-DDDD", Tool.GetRegNumber());
        }

        [Fact]
        public void Isreg_FailsWithoutCode_AndWithAWrongCode()
        {
            File.WriteAllText(wmi, "Win32_Processor ProcessorId=BFEBFBFF000906EA\n");
            // With no DevComponents.dll, or with a code that does not match, Isreg gives false.
            Assert.False(Tool.Isreg());
            File.WriteAllText(code, "0000-0000-0000-0000");
            Assert.False(Tool.Isreg());
        }
    }
}
