// Stand-in for PathologicalGames PoolManager (only the namespace is imported; no member is used).
namespace PathologicalGames
{
    public static class PoolManager
    {
    }
}
