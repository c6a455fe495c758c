/*
 * Parameterless callback type used to run UI updates through BeginInvoke.
 */
namespace GalviVik
{
    public delegate void NonParam();
}
