/*
 * Assembly-level attribute that stores a version string and returns it from ToString.
 */
using System;

[AttributeUsage(AttributeTargets.Assembly)]
public class TestVersionAttribute : Attribute
{
    private string _version;

    public TestVersionAttribute(string version)
    {
        _version = version;
    }

    public override string ToString()
    {
        return _version;
    }
}
