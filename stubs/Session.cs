// Stand-in for the client program's signed-in session (Ice.Core.Session), which the host
// hands to the screen.
namespace Ice.Core
{
    public class Session
    {
    }
}
