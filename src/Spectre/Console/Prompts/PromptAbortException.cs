namespace Spectre.Console.Prompts;

/// <summary>
/// The exception that is thrown when a prompt is aborted.
/// </summary>
public class PromptAbortException : Exception
{
    /// <summary>
    /// Internal constructor, so only library code can raise this exception.
    /// </summary>
    internal PromptAbortException(string message)
        : base(message)
    {
    }
}
