/*
 * Declares an empty internal class with no members.
 */
namespace JsonModel;

internal class DocumentJson
{
}
