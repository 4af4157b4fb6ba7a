/*
 * Unpacks src into dest using pwd; CSAFileConfig passes an empty password.
 */
namespace DeviceInterface
{
    public delegate bool UnZipDelegate(string src, string dest, string pwd); 
}
