// Stand-in for Unity's Android bridge and the Android device, not Unity itself: an android.os.StatFs
// answers from this machine's file system at its path, and Build$VERSION.SDK_INT is SDK_INT below.
using System;
using System.IO;

namespace UnityEngine {
	public class AndroidJavaObject : IDisposable {
		const long BLOCK_SIZE = 4096;
		DriveInfo drive;
		public AndroidJavaObject(string className, params object[] args) {
			// Any class but android.os.StatFs throws here, unlike Unity, which can construct any
			// Java class.
			if (className != "android.os.StatFs") throw new NotSupportedException(className);
			drive = new DriveInfo((string)args[0]);
		}
		public T Call<T>(string methodName, params object[] args) {
			long n = methodName.Replace("Long", "") switch {
				"getAvailableBlocks" => drive.AvailableFreeSpace / BLOCK_SIZE,
				"getFreeBlocks" => drive.TotalFreeSpace / BLOCK_SIZE,
				"getBlockCount" => drive.TotalSize / BLOCK_SIZE,
				"getBlockSize" => BLOCK_SIZE,
				_ => throw new NotSupportedException(methodName)
			};
			return (T)Convert.ChangeType(n, typeof(T));
		}
		/// <summary>
		/// Releases nothing, unlike Unity, which frees the Java reference here.
		/// </summary>
		public void Dispose() {}
	}

	public static class AndroidJNI {
		public static int SDK_INT = 36;
		public static IntPtr FindClass(string name) {
			return name == "android/os/Build$VERSION" ? (IntPtr)1 : IntPtr.Zero;
		}
		public static IntPtr GetStaticFieldID(IntPtr clazz, string name, string sig) {
			return clazz == (IntPtr)1 && name == "SDK_INT" && sig == "I" ? (IntPtr)1 : IntPtr.Zero;
		}
		public static int GetStaticIntField(IntPtr clazz, IntPtr fieldID) {
			if (fieldID != (IntPtr)1) throw new ArgumentException("no such field");
			return SDK_INT;
		}
	}
}
