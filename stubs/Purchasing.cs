// Stand-in for the engine's in-app purchasing service (UnityEngine.Purchasing). For now only the
// namespace exists; what the project's Purchaser calls comes later.
namespace UnityEngine.Purchasing
{
    internal static class PurchasingPlaceholder { }
}
