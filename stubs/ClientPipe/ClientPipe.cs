// Stand-in for Clifton's named-pipe client (Clifton.Core.Pipes.ClientPipe), which is not in the tree.
// HiClass only declares two fields of this type and never calls it, so it has no members.
namespace Clifton.Core.Pipes
{
    public class ClientPipe
    {
    }
}
