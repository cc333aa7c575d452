// Stand-in for 2D Toolkit's plain and clipped sprites; all they need comes from tk2dBaseSprite.
public class tk2dSprite : tk2dBaseSprite
{
}

public class tk2dClippedSprite : tk2dBaseSprite
{
}
