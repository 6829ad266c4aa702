// The host's part for the UI: a small menu screen with keyboard selection, a loading bar and buttons that slide in.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using zenvelin;
using zenvelin.sbr2;

public static class MenuExample
{
    public static void Run()
    {
        // With only a keyboard present, Utils.DetectActiveControl's order (controller, then touch,
        // then keyboard) lands on its keyboard value.
        EngineHost.SetInputDevices(touch: false, keyboard: true, controller: false);
        var eventSystem = new GameObject("EventSystem").AddComponent<EventSystem>();
        var provider = new GameObject("InputMatrix").AddComponent<InputMatrixProvider>();

        // The menu screen, built inactive and opened once its buttons are there.
        var menu = new GameObject("Menu");
        // Unity holds back Awake and OnEnable of components added to an inactive object until that
        // object is activated. The helpers therefore first run at SetActive(true), after the
        // buttons and FirstSelected exist.
        menu.SetActive(false);
        menu.AddComponent<UiBase>().InputMatrixProvider = provider;
        var selection = menu.AddComponent<UiSelectionHelperControlAware>();
        selection.InputMatrixProvider = provider;
        selection.DoFirstSelectIfControl = new List<ActivateIfControlMarker.Mark> { ActivateIfControlMarker.Mark.Keyboard };
        var buttons = new List<GameObject>();
        foreach (var label in new[] { "Race", "Garage", "Settings" })
        {
            var button = new GameObject(label);
            button.transform.SetParent(menu.transform);
            // Buttons stack 40 units apart, at y = 0, -40 and -80.
            button.transform.localPosition = new Vector3(0f, -40f * buttons.Count, 0f);
            button.AddComponent<Selectable>();
            var highlight = new GameObject(label + " highlight");
            // Highlights start inactive; the line printed after the selection changes shows which
            // ones are on.
            highlight.SetActive(false);
            button.AddComponent<UiHighlightEffects>().Highlight = highlight;
            buttons.Add(button);
        }
        selection.FirstSelected = buttons[0];

        menu.SetActive(true);
        var slideIn = UtilsTween.CreateTweenUpWithDelay(buttons, -100f, 0.3f, 0f, 0.1f);
        Console.WriteLine($"Menu opened: {eventSystem.currentSelectedGameObject.name} selected, " +
            $"buttons start at y={string.Join(", ", buttons.ConvertAll(b => b.transform.localPosition.y))}");
        // The printed "0.6 s" holds for 36 frames of 1/60 s each.
        EngineHost.RunFrames(36);
        Console.WriteLine($"After 0.6 s: buttons at y={string.Join(", ", buttons.ConvertAll(b => b.transform.localPosition.y))}, " +
            $"slide-in {(UtilsTween.IsActive(slideIn) ? "running" : "done")}");

        // Navigation moves on to Garage; when the selection is lost, the helper puts it back.
        eventSystem.SetSelectedGameObject(buttons[1]);
        EngineHost.RunFrame();
        eventSystem.SetSelectedGameObject(null);
        EngineHost.RunFrame();
        Console.WriteLine($"Selection lost and restored to: {eventSystem.currentSelectedGameObject.name}, " +
            $"highlights: {string.Join(", ", buttons.ConvertAll(b => b.GetComponent<UiHighlightEffects>().Highlight.activeSelf ? "on" : "off"))}");

        // A loading bar under the menu.
        var bar = new GameObject("LoadingBar").AddComponent<UiProgressBar>();
        bar.Fill = bar.gameObject.AddComponent<Image>();
        // fillAmount only changes how a Filled image is drawn, which is why the type is set.
        bar.Fill.type = Image.Type.Filled;
        bar.FillColorGradient = new Gradient();
        // The gradient runs from red at 0 to green at 1, fully opaque. Evaluated at 0.5 under the
        // default blend mode, it gives RGB(0.5, 0.5, 0).
        bar.FillColorGradient.SetKeys(
            new[] { new GradientColorKey(new Color(1f, 0f, 0f), 0f), new GradientColorKey(new Color(0f, 1f, 0f), 1f) },
            new[] { new GradientAlphaKey(1f, 0f), new GradientAlphaKey(1f, 1f) });
        foreach (var progress in new[] { 0f, 0.5f, 1f })
        {
            bar.Progress = progress;
            // fillAmount and colour are read straight after setting Progress, without running a
            // frame.
            Console.WriteLine($"Loading {progress:P0}: fill {bar.Fill.fillAmount:F2}, colour {bar.Fill.color}");
        }
    }
}
