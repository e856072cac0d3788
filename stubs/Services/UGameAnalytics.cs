// Stand-in for the UGameAnalytics plugin: the menu imports its namespace and calls nothing in it.
namespace UGameAnalytics
{
    static class Namespace { }
}
