using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.Windows.Forms;
using TestToolUI.Tests;

namespace TestToolUI
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Command-line arguments are not used; the form's message loop runs until the main
            // form closes.
            Application.Run(new FormTestMain());
        }

        /// <summary>
        /// Returns the SHA-256 of the whole file as 64 uppercase hex digits with no separators.
        /// </summary>
        public static String GetChecksum(string file)
        {
            using (FileStream stream = File.OpenRead(file))
            {
                SHA256Managed sha = new SHA256Managed();
                byte[] checksum = sha.ComputeHash(stream);
                return BitConverter.ToString(checksum).Replace("-", String.Empty);
            }
        }
        public static string GetChecksumBuffered(Stream stream)
        {
            // Disposing the BufferedStream also closes the caller's stream. Hashing starts at the
            // stream's current position.
            using (var bufferedStream = new BufferedStream(stream, 1024 * 32))
            {
                var sha = new SHA256Managed();
                byte[] checksum = sha.ComputeHash(bufferedStream);
                return BitConverter.ToString(checksum).Replace("-", String.Empty);
            }
        }
        /// <summary>
        /// Returns the raw 32-byte SHA-256 digest instead of hex text.
        /// </summary>
        public static byte[] GetChecksumArrayBuffered(Stream stream)
        {
            using (var bufferedStream = new BufferedStream(stream, 1024 * 32))
            {
                var sha = new SHA256Managed();
                return sha.ComputeHash(bufferedStream);
            }
        }

        /// <summary>
        /// Odd-length input gets a leading zero, e.g. "ABC" becomes "0ABC", giving {0x0A, 0xBC}. A
        /// non-hex character makes Convert.ToByte throw.
        /// </summary>
        public static byte[] StringToByteArray(string hex)
        {
            int numberChars = hex.Length;
            if (hex.Length % 2 != 0)
            {
                // Odd length of string (should be set to 00 in the beginning)
                hex = "0" + hex;
                numberChars += 1;
            }
            byte[] bytes = new byte[numberChars / 2];
            for (int i = 0; i < numberChars; i += 2)
                bytes[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            return bytes;
        }

        /// <summary>
        /// Gives uppercase hex, e.g. {0x0A, 0xBC} gives "0ABC", so a padded odd-length input does
        /// not round-trip to its original text.
        /// </summary>
        public static string ByteArrayToString(byte[] ba)
        {
            string hex = BitConverter.ToString(ba);
            return hex.Replace("-", "");
        }

        public static void runAutoTest()
        {
            Console.WriteLine("Preparing generation of the dynamic assembly...");

            // Define the dynamic assembly, module and type.
            var dynamicAssemblyName = new AssemblyName("XunitAutoTest.Generated.Dynamic");
            // RunAndSave is required so that Save can be called later.
            var dynamicAssembly = AppDomain.CurrentDomain.DefineDynamicAssembly(dynamicAssemblyName, AssemblyBuilderAccess.RunAndSave);
            // The module file name must match the name passed to Save.
            var dynamicModule = dynamicAssembly.DefineDynamicModule(dynamicAssemblyName.Name, dynamicAssemblyName.Name + ".dll");

            // Collect the type structure of the target autopopulated test.
            var autoTestType = typeof(AutoPopulatedTest);
            // The overload taking one string is chosen explicitly. The emitted calls depend on
            // that signature.
            var autoTestRunTestMethod = autoTestType.GetMethod("RunTest", new[] { typeof(string) });
            // The generated class derives from AutoPopulatedTest, so each method body can call the
            // inherited RunTest on this.
            var typeBuilder = dynamicModule.DefineType("Json.GeneratedTests.TestDataTests", TypeAttributes.Public, autoTestType);

            // Iterate over all autopopulated test fixture instances that are attached to target autopopulated test.
            foreach (var testFixture in autoTestType.GetCustomAttributes<EnumerateFilesFixtureAttribute>())
            {
                // Iterate over all the files that match the search pattern of the assembled test fixture (class/type).
                foreach (var filePath in Directory.EnumerateFiles(testFixture.Path, testFixture.SearchPattern))
                {
                    // Create new test method that will use the run test method of the base class.
                    var testMethod = typeBuilder.DefineMethod(GetTestName(filePath), MethodAttributes.Public);

                    // Create method body that calls base class's run method with target file as its parameter.
                    var iLGenerator = testMethod.GetILGenerator();
                    // The methods are instance methods with no parameters, so argument 0 is the
                    // generated test object.
                    iLGenerator.Emit(OpCodes.Ldarg_0);
                    iLGenerator.Emit(OpCodes.Ldstr, filePath);
                    iLGenerator.Emit(OpCodes.Callvirt, autoTestRunTestMethod);
                    iLGenerator.Emit(OpCodes.Ret);//有return，就必须指定Ret
                }
            }

            // Create test fixture (class/type).
            typeBuilder.CreateType();
            Console.WriteLine("Generation finished.");
            // Save module/assembly definition to a file (optional).
            Console.WriteLine("Preparing writing the assembly to the disk.");

            // CreateType has to run before the assembly is saved.
            dynamicAssembly.Save(dynamicAssemblyName.Name + ".dll");
            Console.WriteLine("The generated module has been written to disk successfully.");
        }

        // Aux function used to convert strings to Valid C# identifiers in order to use file names in the generated module.
        static string GetTestName(string filePath)
        {
            // Extract only the file name, no directories or extension.
            string result = Path.GetFileNameWithoutExtension(filePath);

            // Define default placeholder
            if (result.Length == 0)
            {
                // A name with no characters left still needs a valid identifier.
                result = "_";
            }
            else
            {
                // Replace non alphanumeric chars with '_'
                result = new string(result.Select(c => char.IsLetterOrDigit(c) ? c : '_').ToArray());

                // Identifiers can't start with a number
                if (char.IsDigit(result.First()))
                {
                    // For example, "12-b.cs" becomes "12_b" and then "_12_b".
                    result = "_" + result;
                }
            }

            return result;
        }

        /// <summary>
        /// The tree is walked with an explicit stack rather than recursion. Only directory nodes
        /// carry a DirectoryInfo in Tag, and file nodes have none.
        /// </summary>
        public static void ListDirectory(System.Windows.Forms.TreeView treeView, string path)
        {
            treeView.Nodes.Clear();
            treeView.CheckBoxes = true;

            var stack = new System.Collections.Generic.Stack<System.Windows.Forms.TreeNode>();

            System.IO.DirectoryInfo rootDirectory = new System.IO.DirectoryInfo(path);
            System.Windows.Forms.TreeNode node = new System.Windows.Forms.TreeNode(rootDirectory.Name) { Tag = rootDirectory };
            stack.Push(node);

            while (stack.Count > 0)
            {
                System.Windows.Forms.TreeNode currentNode = stack.Pop();
                System.IO.DirectoryInfo directoryInfo = (System.IO.DirectoryInfo)currentNode.Tag;
                foreach (System.IO.FileInfo file in directoryInfo.GetFiles())
                {
                    // The comparison is case-sensitive, so ".CS" files are left out.
                    if (file.Extension == ".cs")
                    {
                        currentNode.Nodes.Add(new System.Windows.Forms.TreeNode(file.Name));
                    }
                }
                foreach (System.IO.DirectoryInfo directory in directoryInfo.GetDirectories())
                {
                    System.Windows.Forms.TreeNode directoryNode = new System.Windows.Forms.TreeNode(directory.Name) { Tag = directory };
                    // The child is attached before it is pushed, so sibling order in the tree
                    // follows enumeration order even though processing order is reversed.
                    currentNode.Nodes.Add(directoryNode);
                    stack.Push(directoryNode);
                }
            }
            // The root is added only after the whole subtree has been built.
            treeView.Nodes.Add(node);
        }

    }
}
