using System;

namespace TestToolUI.Tests
{
    // Names the folder and search pattern whose files each become one test method of the target autopopulated test.
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class EnumerateFilesFixtureAttribute : Attribute
    {
        /// <summary>
        /// Both values are stored as given, unchecked; AllowMultiple lets one class carry several
        /// of these attributes.
        /// </summary>
        public EnumerateFilesFixtureAttribute(string path, string searchPattern)
        {
            Path = path;
            SearchPattern = searchPattern;
        }

        public string Path { get; }

        public string SearchPattern { get; }
    }
}
