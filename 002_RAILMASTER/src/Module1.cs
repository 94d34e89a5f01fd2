class Module1
{
    /// <summary>
    /// Empty entry point; running this assembly directly does nothing at all.
    /// </summary>
    static void Main()
    {
      
    }
}
