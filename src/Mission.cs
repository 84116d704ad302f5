/// <summary>
/// The mission text box; it types its text as Statment does.
/// </summary>
public class Mission : Statment
{
    public static new Mission instance;

    void Awake()
    {
        instance = this;
    }
}
