using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Maui.Core.Extensions;


namespace Microsoft.Maui.Controls;
            
/// <inheritdoc />
[ExcludeFromCodeCoverage]
[global::System.CodeDom.Compiler.GeneratedCode("CommunityToolkit.Maui.SourceGenerators.Generators.TextColorToGenerator", "1.0.0.0")]
internal static class ColorAnimationExtensions_RadioButton
{
	/// <summary>
	/// Animates the <see cref="Microsoft.Maui.ITextStyle.TextColor" /> property.
	/// </summary>
	/// <param name="element">The element that <see cref="Microsoft.Maui.ITextStyle.TextColor" /> will be animated on.</param>
	/// <param name="color"><see cref="Microsoft.Maui.Graphics.Color"/> to morph from <see cref="Microsoft.Maui.ITextStyle.TextColor" />.</param>
	/// <param name="rate">Rate of animation, in frames per second. (default is 16)</param>
	/// <param name="length">Length of animation, in milliseconds. (default is 250)</param>
	/// <param name="easing">Easing to be used for the animation.</param>
	/// <returns>Task for each animation is completed.</returns>
	public static Task<bool> TextColorTo(this Microsoft.Maui.Controls.RadioButton element, Microsoft.Maui.Graphics.Color color, uint rate = 16, uint length = 250, Microsoft.Maui.Easing? easing = null)
	{
		ArgumentNullException.ThrowIfNull(element);
		ArgumentNullException.ThrowIfNull(color);

		if (element is not Microsoft.Maui.ITextStyle validElement)
		{
		    throw new ArgumentException($"Element must implement {nameof(Microsoft.Maui.ITextStyle)}", nameof(element));
		}

		// A null TextColor becomes Transparent first, because the channel animations below read
		// their start values from TextColor as soon as they are built.
		element.TextColor ??= Microsoft.Maui.Graphics.Colors.Transparent;

		// Completes with true when the animation finishes, or false if building or committing it
		// throws an ArgumentException.
		var animationCompletionSource = new TaskCompletionSource<bool>();
		try
		{
			var animation = new Animation();

			// All four channels span the whole 0 to 1 range, so they run together over length;
			// with linear easing, red going 0 to 1 is 0.5 at 125 ms of 250.
			animation.Add(0, 1, AnimateRed(element, color.Red));
			animation.Add(0, 1, AnimateGreen(element, color.Green));
			animation.Add(0, 1, AnimateBlue(element, color.Blue));
			animation.Add(0, 1, AnimateAlpha(element, color.Alpha));

			animation.Commit(element, nameof(TextColorTo), rate, length, easing,
				(d, b) =>
				{
					animationCompletionSource.SetResult(true);
				});
		}
		catch (ArgumentException argEx)
		{
			Trace.WriteLine($"{argEx.GetType().Name} thrown in {typeof(ColorAnimationExtensions_RadioButton).FullName}: {argEx.Message}");
			animationCompletionSource.SetResult(false);
		}

		return animationCompletionSource.Task;
	}

	internal static Animation AnimateRed(Microsoft.Maui.Controls.RadioButton element, float targetRed)
	{
		// Each frame writes back the whole colour with one channel changed, so the four channels
		// compose on TextColor.
		return new Animation((v) =>
			element.TextColor = element.TextColor.WithRed(v),
			element.TextColor.Red,
			targetRed);
	}

	internal static Animation AnimateGreen(Microsoft.Maui.Controls.RadioButton element, float targetGreen)
	{
		return new Animation((v) =>
			element.TextColor = element.TextColor.WithGreen(v),
			element.TextColor.Green,
			targetGreen);
	}

	internal static Animation AnimateBlue(Microsoft.Maui.Controls.RadioButton element, float targetBlue)
	{
		return new Animation((v) =>
			element.TextColor = element.TextColor.WithBlue(v),
			element.TextColor.Blue,
			targetBlue);
	}

	internal static Animation AnimateAlpha(Microsoft.Maui.Controls.RadioButton element, float targetAlpha)
	{
		return new Animation((v) =>
			element.TextColor = element.TextColor.WithAlpha((float)v),
			element.TextColor.Alpha,
			targetAlpha);
	}
}
