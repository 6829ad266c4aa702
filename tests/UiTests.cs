/*
 * Exercises the UI components on object trees built by hand: the progress bar's fill and colour,
 * the selection helpers that pick, restore and hand on the EventSystem selection under held keys,
 * input devices and stacked screens, scrolling a selected item into view, the rect readout and the
 * staggered tween. The helpers at the top build RectTransforms and highlighted Selectables and set
 * non-public serialized fields by reflection. Keys, devices and frames are driven through
 * EngineHost. Many checks follow RunFrame because the components react during frame updates, while
 * enabling an object acts at once.
 */
using System.Collections.Generic;
using System.Reflection;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using zenvelin;
using zenvelin.sbr2;
using Mark = zenvelin.ActivateIfControlMarker.Mark;

public class UiTests : SceneTest
{
    private static RectTransform RectChild(string name, Transform parent, float width, float height)
    {
        // Passing typeof(RectTransform) gives the new object a RectTransform, so the cast of its
        // transform succeeds.
        var rect = (RectTransform)new GameObject(name, typeof(RectTransform)).transform;
        // With worldPositionStays false, the sizes and positions set afterwards are local to the
        // parent.
        rect.SetParent(parent, false);
        rect.sizeDelta = new Vector2(width, height);
        return rect;
    }

    /// <summary>A selectable child with a highlight that starts hidden.</summary>
    private static GameObject Button(string name, GameObject parent)
    {
        // The highlight is a separate object with no parent; Highlighted reads whether the effects
        // component has switched it on.
        var button = Add<Selectable>(name, parent).gameObject;
        var effects = button.AddComponent<UiHighlightEffects>();
        effects.Highlight = new GameObject(name + "Highlight");
        effects.Highlight.SetActive(false);
        return button;
    }

    private static bool Highlighted(GameObject button) => button.GetComponent<UiHighlightEffects>().Highlight.activeSelf;

    private static GameObject Selected => EventSystem.current.currentSelectedGameObject;

    private static void Select(GameObject go) => EventSystem.current.SetSelectedGameObject(go);

    /// <summary>
    /// Toggling enabled runs the helper's OnDisable and OnEnable. Clearing the selection and
    /// running a frame then shows whether the helper restores anything.
    /// </summary>
    private static void ReEnableThenLoseSelection(Behaviour helper)
    {
        helper.enabled = false;
        helper.enabled = true;
        Select(null);
        EngineHost.RunFrame();
    }

    /// <summary>As the inspector sets a serialized protected field.</summary>
    private static void SetSerialized(object target, string field, object value) =>
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);

    [Fact]
    public void ProgressBarFillsOnlyFilledImagesWithTheRemappedProgress()
    {
        var bar = Add<UiProgressBar>("Bar");
        bar.Fill = Add<Image>("Fill", bar.gameObject);
        bar.Fill.type = Image.Type.Filled;
        bar.Background = Add<Image>("Background", bar.gameObject);
        bar.BackgroundColor = new Color(0.2f, 0.2f, 0.2f);
        bar.FillColorGradient = new Gradient();
        bar.FillColorGradient.SetKeys(
            new[] { new GradientColorKey(new Color(1f, 0f, 0f), 0f), new GradientColorKey(new Color(0f, 1f, 0f), 1f) },
            new[] { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) });
        // These fields map progress 0..1 onto 0.1..0.9 of the fill.
        SetSerialized(bar, "fillRemapStart", 0.1f);
        SetSerialized(bar, "fillRemapEnd", 0.9f);

        // The fill is remapped into 0.1..0.9; the colour follows the raw progress.
        bar.Progress = 0.25f;
        // 0.1 + 0.25 × (0.9 − 0.1) = 0.3.
        Assert.Equal(0.3f, bar.Fill.fillAmount, 5);
        // Red to green at 0.25 gives (1 − 0.25, 0.25, 0) = (0.75, 0.25, 0), taken from the raw
        // 0.25 and not the remapped 0.3.
        Assert.Equal(new Color(0.75f, 0.25f, 0f), bar.Fill.color);
        Assert.Equal(bar.BackgroundColor, bar.Background.color);

        bar.Fill.type = Image.Type.Simple;
        bar.Progress = 1f;
        // A Simple image is left untouched: fill and colour keep their values from 0.25 although
        // progress is now 1.
        Assert.Equal(0.3f, bar.Fill.fillAmount, 5);
        Assert.Equal(new Color(0.75f, 0.25f, 0f), bar.Fill.color);

        // A gradient whose keys were never edited fills white.
        bar.Fill.type = Image.Type.Filled;
        // A new Gradient with default keys evaluates to white along its whole range.
        bar.FillColorGradient = new Gradient();
        bar.Progress = 0.5f;
        Assert.Equal(Color.white, bar.Fill.color);
    }

    [Fact]
    public void SelectionHelperSelectsFirstOnEnableAndAgainOnReleaseOfAHeldArrow()
    {
        Add<EventSystem>("EventSystem");
        var menu = new GameObject("Menu");
        // Starting the menu inactive lets the arrow be pressed before OnEnable, so the helper is
        // enabled while the key is already held.
        menu.SetActive(false);
        var helper = menu.AddComponent<UiSelectionHelper>();
        var first = Button("First", menu);
        var second = Button("Second", menu);
        helper.FirstSelected = first;

        EngineHost.PressKey(KeyCode.DownArrow);
        menu.SetActive(true);
        Assert.Same(first, Selected);
        // The helper also records its first selection as the EventSystem's
        // firstSelectedGameObject.
        Assert.Same(first, EventSystem.current.firstSelectedGameObject);
        Assert.True(Highlighted(first));

        // The held arrow navigates on; its release puts the first selection back, once.
        Select(second);
        EngineHost.RunFrame();
        // Highlights follow the selection: moving to Second hides First's highlight.
        Assert.Equal((false, true), (Highlighted(first), Highlighted(second)));
        EngineHost.ReleaseKey(KeyCode.DownArrow);
        EngineHost.RunFrame();
        Assert.Same(first, Selected);
        Assert.Equal((true, false), (Highlighted(first), Highlighted(second)));

        Select(second);
        EngineHost.PressKey(KeyCode.DownArrow);
        EngineHost.RunFrame();
        EngineHost.ReleaseKey(KeyCode.DownArrow);
        EngineHost.RunFrame();
        // This press and release came after the first restore, so Second keeps the selection.
        Assert.Same(second, Selected);
    }

    [Fact]
    public void SelectionHelperRestoresTheLastChildWhenTheSelectionIsLostOrDeactivated()
    {
        Add<EventSystem>("EventSystem");
        var menu = new GameObject("Menu");
        var helper = menu.AddComponent<UiSelectionHelper>();
        var child = Button("Child", menu);
        var outside = Button("Outside", null);

        Select(child);
        EngineHost.RunFrame();
        Select(null);
        EngineHost.RunFrame();
        // After a frame with no selection, the helper puts back the child it remembered.
        Assert.Same(child, Selected);

        // An object outside the menu is not remembered; once it goes inactive the child returns.
        Select(outside);
        EngineHost.RunFrame();
        Assert.Same(outside, Selected);
        outside.SetActive(false);
        EngineHost.RunFrame();
        Assert.Same(child, Selected);

        // Disabling forgets the last selection.
        ReEnableThenLoseSelection(helper);
        Assert.Null(Selected);
    }

    [Fact]
    public void SelectionHelperSelectsOnlyOnTheTopScreenAndForTheListedControls()
    {
        EngineHost.SetInputDevices(touch: true, keyboard: true, controller: false);
        Add<EventSystem>("EventSystem");
        var provider = Add<InputMatrixProvider>("Matrix");
        var menu = new GameObject("Menu");
        menu.SetActive(false);
        // The menu and the popup each get a UiBase sharing one provider, and which of them is the
        // top screen decides whether the menu's helper may select.
        menu.AddComponent<UiBase>().InputMatrixProvider = provider;
        var helper = Add<UiSelectionHelperControlAware>("Buttons", menu);
        helper.InputMatrixProvider = provider;
        // A first selection is allowed only when the detected control is Keyboard or Controller.
        helper.DoFirstSelectIfControl = new List<Mark> { Mark.Keyboard, Mark.Controller };
        helper.FirstSelected = Button("First", helper.gameObject);
        var popup = new GameObject("Popup");
        popup.SetActive(false);
        popup.AddComponent<UiBase>().InputMatrixProvider = provider;

        // A touch screen counts before the keyboard: no first selection for touch.
        menu.SetActive(true);
        Assert.Null(Selected);
        menu.SetActive(false);
        // Adding a controller lets the listed marks allow a first selection on the next enable.
        EngineHost.SetInputDevices(touch: true, keyboard: true, controller: true);
        menu.SetActive(true);
        Assert.Same(helper.FirstSelected, Selected);
        EngineHost.RunFrame();

        // While the popup is on top the menu neither restores nor first-selects.
        popup.SetActive(true);
        Select(null);
        EngineHost.RunFrame();
        Assert.Null(Selected);
        popup.SetActive(false);
        EngineHost.RunFrame();
        // With the popup gone the menu is on top again and restores its last selection, the first
        // button.
        Assert.Same(helper.FirstSelected, Selected);
        popup.SetActive(true);
        Select(null);
        helper.enabled = false;
        helper.enabled = true;
        // Re-enabling the helper under the popup skips the first selection as well.
        Assert.Null(Selected);
    }

    [Fact]
    public void InputFieldHandsSelectionOnOnceEditingEndedAndTheKeysAreUp()
    {
        Add<EventSystem>("EventSystem");
        var helper = Add<UiSelectionHelperForInput>("Name");
        var back = Add<Selectable>("Back").gameObject;
        // Escape on the input field should move the selection to Back.
        helper.SelectOnEscape = back;
        // GetComponent finds the TMP_InputField on the helper's own object.
        var field = helper.GetComponent<TMP_InputField>().gameObject;

        Select(field);
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.RunFrames(2);
        // Two frames with Escape held leave the field selected; the hand-over waits for the key's
        // release.
        Assert.Same(field, Selected);
        EngineHost.ReleaseKey(KeyCode.Escape);
        EngineHost.RunFrame();
        Assert.Same(back, Selected);

        // An inactive target leaves the selection where it is.
        back.SetActive(false);
        Select(field);
        EngineHost.PressKey(KeyCode.Escape);
        EngineHost.RunFrame();
        EngineHost.ReleaseKey(KeyCode.Escape);
        EngineHost.RunFrames(2);
        // Even with the key up for two frames the field keeps the selection, because Back is
        // inactive.
        Assert.Same(field, Selected);
    }

    [Fact]
    public void SelectionRootRestoresTheLastOrTheNearestSelectableForListedControlsOnly()
    {
        EngineHost.SetInputDevices(touch: false, keyboard: true, controller: false);
        Add<EventSystem>("EventSystem");
        var root = Add<UiSelectionHelperRootControlAware>("Root");
        // Only the Keyboard mark is listed, and the device setup above reports a keyboard alone.
        root.SelectIfControl = new List<Mark> { Mark.Keyboard };
        var near = Add<Selectable>("Near").gameObject;
        var far = Add<Selectable>("Far").gameObject;
        var last = Add<Selectable>("Last").gameObject;
        near.transform.position = new Vector3(3f, 0f, 0f);
        // Last stays at the origin; Near is 3 units from it and Far 10, so Near is the nearest.
        far.transform.position = new Vector3(-10f, 0f, 0f);

        Select(last);
        EngineHost.RunFrame();
        Select(null);
        EngineHost.RunFrame();
        Assert.Same(last, Selected);

        last.SetActive(false);
        EngineHost.RunFrame();
        Assert.Same(near, Selected);

        // With touch detected on enable, a lost selection stays lost.
        EngineHost.SetInputDevices(touch: true, keyboard: true, controller: false);
        ReEnableThenLoseSelection(root);
        // The listed Keyboard mark no longer applies once touch is detected on enable.
        Assert.Null(Selected);
    }

    [Fact]
    public void SelectingAnItemScrollsItIntoTheViewport()
    {
        Add<EventSystem>("EventSystem");
        var scroll = new GameObject("Scroll", typeof(RectTransform)).AddComponent<ScrollRect>();
        scroll.viewport = RectChild("Viewport", scroll.transform, 100f, 100f);
        scroll.content = RectChild("Content", scroll.viewport, 100f, 400f);
        scroll.content.pivot = new Vector2(0.5f, 1f);
        // The content's top pivot sits 50 units above the viewport's centre, which is the
        // viewport's top edge.
        scroll.content.anchoredPosition = new Vector2(0f, 50f);
        var items = new GameObject[4];
        for (int i = 0; i < items.Length; i++)
        {
            var item = RectChild("Item" + i, scroll.content, 100f, 80f);
            // Items are 80 tall with centres 100 apart, so item i spans −80 − 100i .. −100i in
            // content space, shifted by the content offset in viewport space.
            item.localPosition = new Vector3(0f, -40f - 100f * i, 0f);
            items[i] = item.gameObject;
            items[i].AddComponent<UiScrollIntoViewOnSelect>();
        }

        // The viewport spans -50..50; item 0 (-30..50) is inside, item 3 (-330..-250) is lifted
        // to the bottom edge, and item 2 then (50..130) is lowered to the top edge.
        Select(items[0]);
        // Item 0 is already inside the viewport, so the content does not move.
        Assert.Equal(50f, scroll.content.anchoredPosition.y, 3);
        Select(items[3]);
        // Lifting item 3's bottom from −330 to −50 adds 280: 50 + 280 = 330.
        Assert.Equal(330f, scroll.content.anchoredPosition.y, 3);
        Select(items[2]);
        // Item 2 now spans −280 + 330 .. −200 + 330 = 50..130, and lowering its top to 50
        // subtracts 80, giving 250.
        Assert.Equal(250f, scroll.content.anchoredPosition.y, 3);
    }

    [Fact]
    public void DebugRectReadoutRecordsTheRectEachUpdate()
    {
        var scroll = new GameObject("Scroll", typeof(RectTransform)).AddComponent<ScrollRect>();
        scroll.viewport = RectChild("Viewport", scroll.transform, 100f, 100f);
        scroll.viewport.pivot = new Vector2(0f, 1f);
        var item = RectChild("Item", scroll.viewport, 40f, 20f);
        item.pivot = new Vector2(0f, 1f);
        item.anchoredPosition = new Vector2(10f, 5f);
        var readout = item.gameObject.AddComponent<DebugRectTransformDimensions>();

        EngineHost.RunFrame();
        // The anchors default to the viewport's centre, which is (50, −50) under its top-left
        // pivot, so anchoredPosition (10, 5) puts the item's pivot at local (60, −45).
        Assert.Equal((new Vector3(60f, -45f, 0f), new Vector3(10f, 5f, 0f)), (readout.LocalPos, readout.AnchoredPos));
        Assert.Equal((new Vector2(0f, -20f), new Vector2(40f, 0f), 40f, 20f), (readout.RectMin, readout.RectMax, readout.RectWidth, readout.RectHeight));
        Assert.Equal(new Vector2(40f, 20f), readout.SizeDelta);
        // From the pivot at (60, −45), the 40 × 20 rect covers x 60..100 and y −65..−45, with
        // centre (80, −55).
        Assert.Equal((new Vector3(80f, -55f, 0f), new Vector3(40f, 20f, 0f)), (readout.BoundsInViewport.center, readout.BoundsInViewport.size));

        item.anchoredPosition = new Vector2(-50f, 50f);
        EngineHost.RunFrame();
        Assert.Equal(new Vector3(20f, -10f, 0f), readout.BoundsInViewport.center);

        // Without a ScrollRect above it the readout throws.
        item.SetParent(null);
        // CaptureLog collects the logged exception text from the frame's update.
        Assert.Contains("NullReferenceException", CaptureLog(() => EngineHost.RunFrame()));
    }

    [Fact]
    public void TweenUpMovesActiveItemsBackFromDeltaYStaggeredAndEndsInactive()
    {
        var items = new List<GameObject>();
        for (int i = 0; i < 3; i++)
        {
            items.Add(new GameObject("Item" + i));
            items[i].transform.localPosition = new Vector3(0f, -30f * i, 0f);
        }
        items[1].SetActive(false);
        float Y(int i) => items[i].transform.localPosition.y;

        // Item1 is inactive and is left out of the tween.
        var sequence = UtilsTween.CreateTweenUpWithDelay(items, 20f, 0.3f, 0.2f, 0.05f);
        // Active items jump up by 20 at once and then tween back, while the inactive one stays at
        // −30.
        Assert.Equal((20f, -30f, -40f), (Y(0), Y(1), Y(2)));
        EngineHost.RunFrames(2, 0.1f);
        // After two frames of 0.1 s the first item has not started moving yet.
        Assert.Equal(20f, Y(0), 3);

        // The second active item starts 0.05 s after the first.
        EngineHost.RunFrame(0.1f);
        // The last active item starts later, so after the same time it has moved less, by at least
        // 0.1 compared with the first.
        Assert.InRange(-40f - Y(2), 0.1f, 20f - Y(0) - 0.1f);
        Assert.True(UtilsTween.IsActive(sequence));
        EngineHost.RunFrames(3, 0.1f);
        Assert.Equal((0f, -30f, -60f), (Y(0), Y(1), Y(2)));
        // The finished sequence is no longer active, so KillIfActive has nothing to kill and
        // returns false.
        Assert.False(UtilsTween.KillIfActive(sequence));

        var killed = UtilsTween.CreateTweenUpWithDelay(items, 20f);
        EngineHost.RunFrame(0.1f);
        float stoppedAt = Y(0);
        Assert.True(UtilsTween.KillIfActive(killed));
        Assert.False(UtilsTween.IsActive(killed));
        EngineHost.RunFrames(5, 0.1f);
        // After the kill the item stays where it stopped; it neither finishes nor snaps back.
        Assert.Equal(stoppedAt, Y(0));

        // An empty list yields no sequence, and KillIfActive accepts null and returns false.
        Assert.Null(UtilsTween.CreateTweenUpWithDelay(new List<GameObject>(), 20f));
        Assert.False(UtilsTween.KillIfActive((Tween)null));
    }
}
