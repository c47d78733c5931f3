/*
 * Wraps a WebAii Manager, keeping the one passed to its constructor in a private field.
 */
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.TestTemplates;
using ArtOfTest.WebAii.ObjectModel;

namespace TestProject110
{
    public class Applications
    {
        private Manager _manager;
        public Applications(Manager manager)
        {
            _manager = manager;
        }
    }
}
