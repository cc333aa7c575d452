/*
 * Restricts which of the toggle group's item indices can be chosen, based on the star level from
 * LevelManager, and stores each accepted index under the "selectItem" PlayerPrefs key. An accepted
 * pick plays the click sound unless DataSave's b_SBGX is set. A rejected pick plays the fail sound
 * and moves the toggle back.
 */
using UnityEngine;

public class InGameItemSelected : MonoBehaviour
{
    public tk2dUIToggleButtonGroup ToggleGroup;

    void OnEnable()
    {
        // Runs before GetFreeInGameItem so that the preselected index comes from a refreshed star
        // level.
        MonoSingleton<LevelManager>.inst.StarLevelCheck();
        ToggleGroup.SelectedIndex = MonoSingleton<LevelManager>.inst.GetFreeInGameItem();
    }

    void SelectedItem()
    {
        // Zero stars allow only index 2; any other pick is forced to 2, and on that path nothing
        // is written to PlayerPrefs.
        if (MonoSingleton<LevelManager>.inst.GetStarLevel() == 0)
        {
            if (ToggleGroup.SelectedIndex != 2)
            {
                ToggleGroup.SelectedIndex = 2;
                MonoSingleton<DataSave>.inst.FailaudioPlay();
            }
            else
            {
                if (!MonoSingleton<DataSave>.inst.b_SBGX)
                {
                    MonoSingleton<DataSave>.inst.audio.PlayOneShot(MonoSingleton<DataSave>.inst.ClickAudio);
                }
                PlayerPrefs.SetInt("selectItem", ToggleGroup.SelectedIndex);
            }
        }
        else if (MonoSingleton<LevelManager>.inst.GetStarLevel() == 1)
        {
            // One star also allows index 1; for example, picking 0 reverts to the free item
            // without saving.
            if (ToggleGroup.SelectedIndex == 2 || ToggleGroup.SelectedIndex == 1)
            {
                if (!MonoSingleton<DataSave>.inst.b_SBGX)
                {
                    MonoSingleton<DataSave>.inst.audio.PlayOneShot(MonoSingleton<DataSave>.inst.ClickAudio);
                }
                PlayerPrefs.SetInt("selectItem", ToggleGroup.SelectedIndex);
            }
            else
            {
                MonoSingleton<DataSave>.inst.FailaudioPlay();
                ToggleGroup.SelectedIndex = MonoSingleton<LevelManager>.inst.GetFreeInGameItem();
            }
        }
        else if (MonoSingleton<LevelManager>.inst.GetStarLevel() == 2)
        {
            // Two stars allow indices 0 to 2; any index outside that range reverts.
            if (ToggleGroup.SelectedIndex == 2 || ToggleGroup.SelectedIndex == 1 || ToggleGroup.SelectedIndex == 0)
            {
                if (!MonoSingleton<DataSave>.inst.b_SBGX)
                {
                    MonoSingleton<DataSave>.inst.audio.PlayOneShot(MonoSingleton<DataSave>.inst.ClickAudio);
                }
                PlayerPrefs.SetInt("selectItem", ToggleGroup.SelectedIndex);
            }
            else
            {
                MonoSingleton<DataSave>.inst.FailaudioPlay();
                ToggleGroup.SelectedIndex = MonoSingleton<LevelManager>.inst.GetFreeInGameItem();
            }
        }
        else if (MonoSingleton<LevelManager>.inst.GetStarLevel() >= 3)
        {
            if (!MonoSingleton<DataSave>.inst.b_SBGX)
            {
                MonoSingleton<DataSave>.inst.audio.PlayOneShot(MonoSingleton<DataSave>.inst.ClickAudio);
            }
            PlayerPrefs.SetInt("selectItem", ToggleGroup.SelectedIndex);
        }
    }
}
