/// <summary>
/// State of a level reward; saved as its int value.
/// </summary>
public enum ItemState
{
    CanNotGet,
    CanGet,
    HasGot
}
