#nullable disable

using System.Text.Json.Serialization;

namespace OpenCli.Internal
{
    [JsonSourceGenerationOptions(WriteIndented=true, DefaultIgnoreCondition=JsonIgnoreCondition.WhenWritingNull, AllowTrailingCommas=true)]
    [JsonSerializable(typeof(global::JsonModel.DocumentJson))]
    [JsonSerializable(typeof(System.Text.Json.JsonElement))]
    internal partial class OpenCliJsonContext : JsonSerializerContext
    {
    }
}
