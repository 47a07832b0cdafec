// Stand-in for the Lotus Notes COM client (Domino.NotesDbDirectory): the program only declares a
// field of this type and never uses it, so the type has no members.
namespace Domino
{
    public class NotesDbDirectory
    {
        internal NotesDbDirectory()
        {
        }
    }
}
