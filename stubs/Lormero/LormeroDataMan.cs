// Stand-in for the sign-in and game-server SDK's data upload (LormeroDataMan): SaveToServer writes
// out the values LormeroSocial keeps.

public class LormeroDataMan : LormeroService<LormeroDataMan>
{
    public void SaveToServer()
    {
        if (LormeroSocial.instance != null)
            LormeroSocial.instance.SaveLocalDatas();
    }
}
