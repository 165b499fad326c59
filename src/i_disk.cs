/// <summary>
/// Reports the storage space of an Android path in whole mebibytes, via a Java StatFs object
/// created through Unity's JNI bridge. The mode argument picks the figure: 0 for available, 1 for
/// free and 2 for total space; any other mode returns 0. The first call reads the device SDK level
/// through SDKLevel and caches it in API_VERSION. Below level 18 the int-returning block getters
/// are used, otherwise their long counterparts.
/// </summary>
public class i_disk {
	public i_disk() {}
	/// <summary>
	/// Zero means the SDK level has not been read yet.
	/// </summary>
	public static int API_VERSION = 0;
	public static int info(string path, int mode = 0) {
		if(API_VERSION == 0) {
			API_VERSION = SDKLevel();
		}
		// Dividing twice by 1024 turns bytes into MiB and truncates: 1,000,000 blocks of 4096
		// bytes give 3906.
		long BASE = 1024;
		using (UnityEngine.AndroidJavaObject stat =
			new UnityEngine.AndroidJavaObject(
				"android.os.StatFs", path
			)
		) {
			if (mode == 0) {
				if (API_VERSION < 18) {
					// Both int results are widened before multiplying so the byte product cannot
					// overflow int.
					long available = (long)stat.Call<int>("getAvailableBlocks")
					* (long)stat.Call<int>("getBlockSize");
					available = available / BASE / BASE;
					return (int)available;
				} else {
					long availableBlocks = stat.Call<long>("getAvailableBlocksLong");
					long blockSizeLong = stat.Call<long>("getBlockSizeLong");
					return (int)(availableBlocks * blockSizeLong / BASE / BASE);
				}
			} else if (mode == 1) {
				if (API_VERSION < 18) {
					long free = (long)stat.Call<int>("getFreeBlocks")
					* (long)stat.Call<int>("getBlockSize");
					free = free / BASE / BASE;
					return (int)free;
				} else {
					long freeBlocksLong = stat.Call<long>("getFreeBlocksLong");
					long blockSizeLong = stat.Call<long>("getBlockSizeLong");
					return (int)(freeBlocksLong * blockSizeLong / BASE / BASE);
				}
			} else if (mode == 2) {
				if (API_VERSION < 18) {
					long total = (long)stat.Call<int>("getBlockCount")
					* (long)stat.Call<int>("getBlockSize");
					total = total / BASE / BASE;
					return (int)total;
				} else {
					long blockCountLong = stat.Call<long>("getBlockCountLong");
					long blockSizeLong = stat.Call<long>("getBlockSizeLong");
					return (int)(blockCountLong * blockSizeLong / BASE / BASE);
				}
			}
		}
		return 0;
	}
	
	internal static int SDKLevel() {
		// Reads Build.VERSION.SDK_INT as a static int field with raw JNI calls.
		System.IntPtr buildVersionClass = UnityEngine.AndroidJNI.FindClass("android/os/Build$VERSION");
		System.IntPtr sdkIntFieldID = UnityEngine.AndroidJNI.GetStaticFieldID(buildVersionClass, "SDK_INT", "I");
		int sdkInt = UnityEngine.AndroidJNI.GetStaticIntField(buildVersionClass, sdkIntFieldID);
		return sdkInt;
	}
}
