/* Stand-in for Windows' user32.dll, which does not exist here; not part of the library.
 * Built with gcc -shared -fPIC into libuser32.so beside the assemblies that load it, where Mono's
 * search for "user32.dll" finds it. It has the two calls CMessageChannel_Win makes. */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>

/* There are no Win32 windows here, so no window is active and the box has no owner. */
void *GetActiveWindow(void)
{
  return NULL;
}

/* Writes a UTF-16 string to standard error as UTF-8. */
static void put_utf16(const uint16_t *s)
{
  for(; s && *s; s++)
  {
    uint32_t c = *s;
    if(c >= 0xD800 && c < 0xDC00 && s[1] >= 0xDC00 && s[1] < 0xE000)
      c = 0x10000 + ((c - 0xD800) << 10) + (*++s - 0xDC00);
    if(c < 0x80)
      fputc(c, stderr);
    else if(c < 0x800)
      fprintf(stderr, "%c%c", 0xC0 | c >> 6, 0x80 | (c & 0x3F));
    else if(c < 0x10000)
      fprintf(stderr, "%c%c%c", 0xE0 | c >> 12, 0x80 | (c >> 6 & 0x3F), 0x80 | (c & 0x3F));
    else
      fprintf(stderr, "%c%c%c%c", 0xF0 | c >> 18, 0x80 | (c >> 12 & 0x3F), 0x80 | (c >> 6 & 0x3F), 0x80 | (c & 0x3F));
  }
}

/* Writes the box to standard error and returns the Win32 id of the button pressed: the one that
 * USER32_ANSWER names, else the first button, as Enter would press it. */
int MessageBoxW(void *owner, const uint16_t *text, const uint16_t *caption, unsigned int type)
{
  static const char *buttons[] = {"[OK]", "[OK] [Cancel]", "[Abort] [Retry] [Ignore]", "[Yes] [No] [Cancel]",
    "[Yes] [No]", "[Retry] [Cancel]"};
  static const int first[] = {1, 1, 3, 6, 6, 4};
  static const char *icons[] = {"", "Error", "Question", "Warning", "Information"};
  unsigned int nButtons = type & 0xF, nIcon = (type & 0xF0) >> 4;
  const char *answer = getenv("USER32_ANSWER");

  fputs("+-- ", stderr);
  put_utf16(caption);
  fprintf(stderr, " --\n| %s ", nIcon < 5 ? icons[nIcon] : "");
  put_utf16(text);
  fprintf(stderr, "\n| %s\n", nButtons < 6 ? buttons[nButtons] : "");
  fflush(stderr);
  if(answer && *answer)
    return atoi(answer);
  return nButtons < 6 ? first[nButtons] : 1;
}
