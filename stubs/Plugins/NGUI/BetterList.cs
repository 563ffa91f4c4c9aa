// Stand-in for NGUI: BetterList<T>, its growable list.
public class BetterList<T>
{
}
