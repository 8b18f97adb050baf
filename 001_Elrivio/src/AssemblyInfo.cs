using System.Windows.Forms;

// Information about this assembly is defined by the following attributes. 
// Change them to the values specific to your project.

[assembly: TestVersion("1.4.3.4")]
