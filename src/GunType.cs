/// <summary>
/// The five ships' guns, in the order of the ship numbers 0..4.
/// </summary>
public enum GunType
{
    Ship1,
    Ship2,
    Ship3,
    Ship4,
    Ship5
}
