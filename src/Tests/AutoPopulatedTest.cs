namespace TestToolUI.Tests
{
    // This is a fixture definition that will be impossed on the target autopopulated test.
    // All valid data files (from given directory, based on given search pattern) will generate one distinct test method.
    [EnumerateFilesFixture(@"..\TestTool", "*.cs")]
    public abstract class AutoPopulatedTest
    {
        /// <summary>
        /// Each generated test method calls this with one matched file's path.
        /// </summary>
        public void RunTest(string fileName)
        {
        }
    }
}
