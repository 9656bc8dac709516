/*
 * A tag type with no members.
 */
using ActiproSoftware.Text.Tagging;
namespace Editor.Common.SyntaxLanguages.NC.Taggers
{
    internal class SyncPointTag : ITag
    {

    }



}
