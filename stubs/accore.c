/*
 * A plain stand-in for AutoCAD's accore.dll: ads_queueexpr writes the queued LISP expression,
 * UTF-16 text, on the command line (standard output) as UTF-8; it evaluates nothing. The caller
 * may pass the text without a terminating NUL, so one expression is read, up to the parenthesis
 * that closes it.
 */
#include <stdio.h>

static void put_utf8(unsigned int c)
{
    if (c < 0x80)
    {
        putchar(c);
    }
    else if (c < 0x800)
    {
        putchar(0xC0 | (c >> 6));
        putchar(0x80 | (c & 0x3F));
    }
    else
    {
        putchar(0xE0 | (c >> 12));
        putchar(0x80 | ((c >> 6) & 0x3F));
        putchar(0x80 | (c & 0x3F));
    }
}

int ads_queueexpr(const unsigned short *expr)
{
    int depth = 0;
    int inString = 0;
    for (; *expr; expr++)
    {
        unsigned int c = *expr;
        put_utf8(c);
        if (inString && c == '\\' && expr[1])
        {
            put_utf8(*++expr);
        }
        else if (c == '"')
        {
            inString = !inString;
        }
        else if (!inString && c == '(')
        {
            depth++;
        }
        else if (!inString && c == ')' && --depth == 0)
        {
            break;
        }
    }
    putchar('\n');
    fflush(stdout);
    return 5100; /* RTNORM */
}
