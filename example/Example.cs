#:project ../src/i_disk.csproj
// Prints i_disk.info(PATH, MODE) for each MODE given: dotnet run example/Example.cs -- PATH MODE...
for (int i = 1; i < args.Length; i++) {
	System.Console.WriteLine($"mode {args[i]}: {i_disk.info(args[0], int.Parse(args[i]))} MB");
}
