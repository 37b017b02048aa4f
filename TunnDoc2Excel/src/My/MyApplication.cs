namespace TunnDoc2Excel.My
{
    // My.Computer and My.Application, which the VB compiler used to make for MyProject; nothing
    // in this library uses them.
    internal sealed class MyComputer
    {
    }

    internal sealed class MyApplication
    {
    }
}
