using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Maui.Core.Extensions;


namespace Microsoft.Maui.Controls;
            
/// <inheritdoc />
[ExcludeFromCodeCoverage]
[global::System.CodeDom.Compiler.GeneratedCode("CommunityToolkit.Maui.SourceGenerators.Generators.TextColorToGenerator", "1.0.0.0")]
internal static class ColorAnimationExtensions_TimePicker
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
	public static Task<bool> TextColorTo(this Microsoft.Maui.Controls.TimePicker element, Microsoft.Maui.Graphics.Color color, uint rate = 16, uint length = 250, Microsoft.Maui.Easing? easing = null)
	{
		ArgumentNullException.ThrowIfNull(element);
		ArgumentNullException.ThrowIfNull(color);

		if (element is not Microsoft.Maui.ITextStyle validElement)
		{
		    throw new ArgumentException($"Element must implement {nameof(Microsoft.Maui.ITextStyle)}", nameof(element));
		}

		// Substitutes Transparent for a null TextColor so the channel getters below have a colour
		// to read.
		element.TextColor ??= Microsoft.Maui.Graphics.Colors.Transparent;

		// Resolves true on finish; resolves false, without rethrowing, when setup throws an
		// ArgumentException.
		var animationCompletionSource = new TaskCompletionSource<bool>();
		try
		{
			var animation = new Animation();

			// Added in order red, green, blue, alpha over the same 0 to 1 span; blue going 0.2 to
			// 0.6 with linear easing is 0.4 halfway through.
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
			Trace.WriteLine($"{argEx.GetType().Name} thrown in {typeof(ColorAnimationExtensions_TimePicker).FullName}: {argEx.Message}");
			animationCompletionSource.SetResult(false);
		}

		return animationCompletionSource.Task;
	}

	internal static Animation AnimateRed(Microsoft.Maui.Controls.TimePicker element, float targetRed)
	{
		// Reads TextColor each frame and replaces only red, leaving the other channels to their
		// own animations.
		return new Animation((v) =>
			element.TextColor = element.TextColor.WithRed(v),
			element.TextColor.Red,
			targetRed);
	}

	internal static Animation AnimateGreen(Microsoft.Maui.Controls.TimePicker element, float targetGreen)
	{
		return new Animation((v) =>
			element.TextColor = element.TextColor.WithGreen(v),
			element.TextColor.Green,
			targetGreen);
	}

	internal static Animation AnimateBlue(Microsoft.Maui.Controls.TimePicker element, float targetBlue)
	{
		return new Animation((v) =>
			element.TextColor = element.TextColor.WithBlue(v),
			element.TextColor.Blue,
			targetBlue);
	}

	internal static Animation AnimateAlpha(Microsoft.Maui.Controls.TimePicker element, float targetAlpha)
	{
		// The cast narrows the double progress value to the float that WithAlpha takes.
		return new Animation((v) =>
			element.TextColor = element.TextColor.WithAlpha((float)v),
			element.TextColor.Alpha,
			targetAlpha);
	}
}
