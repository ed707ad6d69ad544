/// <summary>
/// Target for sharks, electric fish and birds; it chases and resets exactly as Target does.
/// </summary>
public class TargetShark : Target
{
}
