namespace Manager.ReportWizard.HelperClasses;

using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.XtraEditors;

/// <summary>
/// Line count always equals the number of AppendLine calls, so it matches the lines in the returned
/// text.
/// </summary>
public static class TextSplittingHelper {
  public static (string SplitText, int LineCount) SplitTextIntoLines(string text, Font font,
    int controlWidth, Graphics graphics) {
    if (string.IsNullOrEmpty(text)) {
      return (string.Empty, 0);
    }

    // Splitting on single spaces keeps empty entries for repeated spaces; each still adds a
    // measured space to the line.
    var words = text.Split(' ');
    var stringBuilder = new StringBuilder();
    var currentLineLength = 0f;
    var lineCount = 0;
    var line = "";
    // Only used when the final piece of a split word stays on the line, to keep the running width
    // in step with the appended space.
    var spaceSize = graphics.MeasureString(" ", font);

    foreach (var word in words) {
      // The measured width includes a trailing space, so a word whose own width fits may still go
      // to the split branch when it is the last on a line.
      var wordSize = graphics.MeasureString(word + " ", font);

      // If the word fits in the current line
      if (currentLineLength + wordSize.Width <= controlWidth) {
        line += word + " ";
        currentLineLength += wordSize.Width;
      }
      else if (wordSize.Width > controlWidth) // If the word itself is too long for the control
        {
        // Handle splitting the word if it's too long
        var remainingWord = word;
        // Each pass either emits a line or consumes at least one character, so the loop ends; an
        // over-long piece is forced onto its own line one character at a time.
        while (!string.IsNullOrEmpty(remainingWord)) {
          var partFitted = false;
          // Try to fit as much of the word as possible into the current line
          for (var i = remainingWord.Length; i >= 1; i--) {
            var wordPart = remainingWord.Substring(0, i);
            var wordPartSize = graphics.MeasureString(wordPart, font);

            // Parts are measured without a trailing space, while whole words include one, so the
            // split point can differ slightly from the fit test above.
            if (wordPartSize.Width <= controlWidth - currentLineLength) {
              partFitted = true;
              remainingWord = remainingWord.Substring(i);
              if (remainingWord.Length > 0) // There's more of the word to split
              {
                // Append the first part to the current line
                stringBuilder.AppendLine(line + wordPart);
                lineCount++;
                currentLineLength = 0;
                line = string.Empty;
              }
              else // Add the word part to the current line
                {
                line += wordPart + " ";
                currentLineLength += wordPartSize.Width + spaceSize.Width;
              }
              break;
            }
          }

          // Nothing fits in the remaining space, so close the current line
          if (!partFitted) {
            if (line.Length == 0) {
              line = remainingWord.Substring(0, 1);
              remainingWord = remainingWord.Substring(1);
            }
            stringBuilder.AppendLine(line.TrimEnd());
            lineCount++;
            currentLineLength = 0;
            line = string.Empty;
          }
        }
      }
      else // Word doesn't fit, start a new line
        {
        // An empty first line can be emitted here if the first word alone exceeds nothing yet,
        // because line starts as an empty string.
        stringBuilder.AppendLine(line.TrimEnd()); // Add the current line to the result
        line = word + " ";
        currentLineLength = wordSize.Width;
        lineCount++;
      }
    }

    // Add the remaining words in the last line
    if (!string.IsNullOrEmpty(line)) {
      stringBuilder.AppendLine(line.TrimEnd());
      lineCount++;
    }

    return (stringBuilder.ToString(), lineCount);
  }


  public static (string SplitText, int LineCount) SplitTextIntoLines(string text, Font font,
    int controlWidth) {
    // A 1x1 bitmap gives a screen-independent surface used only for measuring; it is disposed
    // after the call.
    using var bitmap = new Bitmap(1, 1);
    using var graphics = Graphics.FromImage(bitmap);

    return SplitTextIntoLines(text, font, controlWidth, graphics);
  }

  public static (string SplitText, int LineCount) SplitTextIntoLines(string text, Font font,
    int controlWidth, Control control) {
    using var graphics = control.CreateGraphics();

    return SplitTextIntoLines(text, font, controlWidth, graphics);
  }

  public static (string SplitText, int LineCount) SplitTextIntoLines(string text, Font font,
    int controlWidth, BaseEdit control) {
    using var graphics = control.CreateGraphics();

    return SplitTextIntoLines(text, font, controlWidth, graphics);
  }
}
