/*
 * Defines an argument-free method attribute, recorded in metadata only where
 * MULTI_TARGETING_SUPPORT_ATTRIBUTES is defined at the usage site.
 */
namespace System.Runtime.InteropServices;

[AttributeUsage(AttributeTargets.Method, Inherited = false)]
[System.Diagnostics.ConditionalAttribute("MULTI_TARGETING_SUPPORT_ATTRIBUTES")]
[System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
internal sealed class WasmImportLinkageAttribute : Attribute
{
    /// <summary>
    /// Takes no arguments, so applying it carries no data.
    /// </summary>
    public WasmImportLinkageAttribute()
    {
    }
}
