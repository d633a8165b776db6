/* Stands in for the maker's native MachineVision.dll (pre-alignment edge search): the two entry
 * points the program calls, FindDarkBorder and GetDividingLine, working on the 8-bit gray image
 * buffer they are given (rows of `stride` bytes).
 * Direction: 1 = top, 2 = bottom, 3 = left, 4 = right (the side the dark border lies on). */
#include <stdlib.h>

static int is_dark(const unsigned char *p, int x, int y, int stride, int grayThres)
{
    /* A pixel is dark when its difference from white is above the threshold. */
    return 255 - p[y * stride + x] > grayThres;
}

/* Counts how many full rows/columns, from the given side inwards, are mostly dark. */
static int dark_depth(const unsigned char *p, int w, int h, int stride, int grayThres, int dir)
{
    int lines = (dir == 1 || dir == 2) ? h : w;
    int len = (dir == 1 || dir == 2) ? w : h;
    int depth = 0;
    for (int i = 0; i < lines; i++) {
        int dark = 0;
        for (int j = 0; j < len; j++) {
            int x, y;
            switch (dir) {
            case 1: x = j; y = i; break;
            case 2: x = j; y = h - 1 - i; break;
            case 3: x = i; y = j; break;
            default: x = w - 1 - i; y = j; break;
            }
            dark += is_dark(p, x, y, stride, grayThres);
        }
        if (dark * 2 < len)
            break;
        depth++;
    }
    return depth;
}

/* Returns the side (1-4) on which a dark border at least minDarkBorderWidth wide lies: the given
 * direction when it holds one, else the first side that does; 0 when there is none. */
int FindDarkBorder(unsigned char *pImageData, int width, int height, int stride, int grayThres,
                   int minDarkBorderWidth, int direction)
{
    if (pImageData == NULL || width <= 0 || height <= 0 || stride < width)
        return 0;
    if (direction >= 1 && direction <= 4)
        return dark_depth(pImageData, width, height, stride, grayThres, direction) >= minDarkBorderWidth ? direction : 0;
    for (int d = 1; d <= 4; d++)
        if (dark_depth(pImageData, width, height, stride, grayThres, d) >= minDarkBorderWidth)
            return d;
    return 0;
}

/* Finds the line between the dark border on side `direction` and the bright part: on every
 * scan line (rows for left/right, columns for top/bottom) the first pixel, going inwards from
 * the dark side, above the middle of that line's darkest and brightest values. The middle point
 * of the line is the mean edge position at the image's centre. Returns 1 when the edge is found
 * on at least half of the scan lines, else 0. */
int GetDividingLine(unsigned char *pImageData, int width, int height, int stride, float fGaussSigma,
                    int cannyLow, int direction, int *middlePointX, int *middlePointY, int cannySwitch)
{
    if (pImageData == NULL || width <= 0 || height <= 0 || stride < width || direction < 1 || direction > 4)
        return 0;
    int vertical = (direction == 1 || direction == 2);
    int lines = vertical ? width : height;
    int len = vertical ? height : width;
    long sum = 0;
    int found = 0;
    for (int i = 0; i < lines; i++) {
        int lo = 255, hi = 0;
        for (int j = 0; j < len; j++) {
            int v = vertical ? pImageData[j * stride + i] : pImageData[i * stride + j];
            if (v < lo) lo = v;
            if (v > hi) hi = v;
        }
        if (hi - lo <= cannyLow)
            continue;
        int mid = (lo + hi) / 2;
        for (int k = 0; k < len; k++) {
            int j = (direction == 1 || direction == 3) ? k : len - 1 - k;
            int v = vertical ? pImageData[j * stride + i] : pImageData[i * stride + j];
            if (v > mid) {
                sum += j;
                found++;
                break;
            }
        }
    }
    if (found * 2 < lines)
        return 0;
    int edge = (int)(sum / found);
    *middlePointX = vertical ? width / 2 : edge;
    *middlePointY = vertical ? edge : height / 2;
    return 1;
}
