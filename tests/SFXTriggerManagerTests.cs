/*
 * Tests three behaviours of SFXTriggerManager: AddOverride builds its override list,
 * TriggerSettings.Copy copies the audio fields but not the name or editor flag, and a second
 * manager removes its own GameObject while the first survives.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SFXTriggerManagerTests : EngineTest
{
    [Fact]
    public void AddOverrideStartsTheListWithDefaultAndSkipsDuplicatesAndDefault()
    {
        SFXTriggerManager manager = new GameObject("sfx").AddComponent<SFXTriggerManager>();

        // Adding only the default override to a fresh manager does not create the list at all.
        manager.AddOverride(SFXTriggerManager.DEFAULT_OVERRIDE);
        Assert.Null(manager._overrides);

        // The first real override puts DEFAULT_OVERRIDE in front of it; the repeat of "night" and
        // the lowercase "default" are skipped, and "Night" is kept because matching is
        // case-sensitive.
        foreach (string name in new[] { "night", "night", "default", "Night" })
            manager.AddOverride(name);

        Assert.Equal(new List<string> { SFXTriggerManager.DEFAULT_OVERRIDE, "night", "Night" }, manager._overrides);
    }

    [Fact]
    public void CopyTakesTheAudioSettingsButLeavesTheNameAndEditorFlags()
    {
        SFXTriggerManager.TriggerSettings from = new SFXTriggerManager.TriggerSettings
        {
            _name = "from", _clipName = "boom", _clipType = SFXTriggerManager.ClipType.Group, _volume = 0.5f,
            _looping = true, _priority = 10, _rolloffMode = AudioRolloffMode.Logarithmic, _pan = -1f, _editorShow3D = true
        };
        SFXTriggerManager.TriggerSettings to = new SFXTriggerManager.TriggerSettings { _name = "to" };

        to.Copy(from);

        Assert.Equal("to", to._name);
        Assert.False(to._editorShow3D);
        // Comparing tuples checks all seven copied fields in a single assertion.
        Assert.Equal(("boom", SFXTriggerManager.ClipType.Group, 0.5f, true, 10, AudioRolloffMode.Logarithmic, -1f),
            (to._clipName, to._clipType, to._volume, to._looping, to._priority, to._rolloffMode, to._pan));
    }

    [Fact]
    public void ASecondManagerDestroysItsOwnObject()
    {
        SFXTriggerManager first = new GameObject("sfx").AddComponent<SFXTriggerManager>();
        GameObject second = new GameObject("sfx2");
        second.AddComponent<SFXTriggerManager>();

        // Unity's == null is true for a destroyed object, so this shows the second manager's
        // GameObject was destroyed.
        Assert.True(second == null);
        Assert.False(first == null);
    }
}
