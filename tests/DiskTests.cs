/*
 * Checks that i_disk.info matches DriveInfo space in MB for modes 0 to 2 under API levels 17 and
 * 18, returns zero for mode 3, and replaces API_VERSION 0 with the device SDK level.
 */
using System.IO;
using Xunit;

public class DiskTests {
	const string PATH = "/";

	[Theory]
	[InlineData(17)]
	[InlineData(18)]
	public void InfoGivesFileSystemSpaceInMB(int api) {
		i_disk.API_VERSION = api;
		DriveInfo d = new DriveInfo(PATH);
		long[] bytes = { d.AvailableFreeSpace, d.TotalFreeSpace, d.TotalSize };
		for (int mode = 0; mode < 3; mode++) {
			// Dividing by 1048576 gives whole MB, and the result may differ from DriveInfo by up
			// to 2.
			Assert.InRange(i_disk.info(PATH, mode) - bytes[mode] / 1048576, -2, 2);
		}
	}

	[Fact]
	public void OtherModeGivesZero() {
		Assert.Equal(0, i_disk.info(PATH, 3));
	}

	[Fact]
	public void ZeroApiVersionIsReadFromDevice() {
		i_disk.API_VERSION = 0;
		i_disk.info(PATH);
		Assert.Equal(UnityEngine.AndroidJNI.SDK_INT, i_disk.API_VERSION);
	}
}
