// Stand-in for the LeanTween tweening library: the ease types the game names.
public enum LeanTweenType
{
    linear, easeOutBack, easeInBack, easeInSine, easeOutSine, easeInOutSine, easeOutElastic, easeInElastic,
    easeInOutElastic, easeOutBounce, easeOutExpo, easeOutQuart, easeSpring, punch
}
