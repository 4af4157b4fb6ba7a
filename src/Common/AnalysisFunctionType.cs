/*
 * The device's analysis functions, as stored in a CSA file's nReserved1 element.
 */
namespace Common
{
    public enum AnalysisFunctionType
    {
        FFT = 1,
        Octave = 2,
        OrderTracking = 3,
        DataRecorder = 4
    }
}
