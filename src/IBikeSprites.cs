/// <summary>
/// Shows a bike's sprites: the body and wheels of bike n, and popped or normal wheels.
/// </summary>
public interface IBikeSprites
{
    void BikeNr(int bikeNr);
    void Normal();
    void PoppedFront();
    void PoppedBack();
}
