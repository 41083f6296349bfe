// Stand-in for the VBA type library's ErrObject, which the error manager's Monitoring takes.
// Nothing in this project calls a member of it, so it is an empty interface.
namespace VBA
{
    public interface ErrObject
    {
    }
}
