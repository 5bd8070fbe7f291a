// Stands in for the project's hidden-string table (StringResources): the code keeps its own strings
// behind numeric ids, and that table is not decoded here. Every call returns a visible placeholder
// made of the id, e.g. "{24397}", never the hidden text.

public static class StringResources
{
    public static string cvr(int id)
    {
        return Placeholder(id);
    }

    public static string GetString(int id)
    {
        return Placeholder(id);
    }

    public static string GetStringFromCharCode(int id)
    {
        return Placeholder(id);
    }

    private static string Placeholder(int id)
    {
        return "{" + id + "}";
    }
}
