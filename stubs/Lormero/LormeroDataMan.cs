// Stand-in for the sign-in and game-server SDK's data upload (LormeroDataMan): SaveToServer writes
// out the values LormeroSocial keeps and counts the uploads.

public class LormeroDataMan : LormeroService<LormeroDataMan>
{
    // How many times SaveToServer has been called.
    public int SaveCount { get; private set; }

    public void SaveToServer()
    {
        if (LormeroSocial.instance != null)
            LormeroSocial.instance.SaveLocalDatas();
        SaveCount++;
    }
}
