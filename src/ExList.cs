/*
 * Stacks added child components vertically below a top margin and stretches a background loader to
 * enclose them. Insert places each new item under the ones already added, and every change to the
 * width, margins or items recomputes the background size from the item heights and margins. Clear
 * removes and disposes every item.
 */
using FairyGUI;
using FairyGUI.Utils;
using System.Collections.Generic;

public class ExList : GComponent
{
    GLoader background;
    List<GComponent> items;
    private float ItemWidth;
    /// <summary>
    /// Counts inserted items and bounds the loops over items; it is reset only by Clear.
    /// </summary>
    private float ItemCount;    //Item的数量
    private float boundTop;
    private float boundBottom;
    private float boundLeft;
    private float boundRight;

    public override void ConstructFromXML(XML xml)
    {
        base.ConstructFromXML(xml);
        items = new List<GComponent>();
        background = GetChild("background").asLoader;
        ItemCount = 0.0f;
        // The item width starts out as the background's designed width, so a later SetWidth
        // overrides it.
        SetWidth(background.width);
        SetBound(0, 0, 0, 0);

    }
    /// <summary>
    /// 设置背景
    /// </summary>
    /// <param name="url"></param>
    public void SetBackground(string url)
    {
        background.url = url;
    }
    /// <summary>
    /// 设置宽度
    /// </summary>
    /// <param name="width"></param>
    public void SetWidth(float width)
    {
        ItemWidth = width;
        RefreshBackgroud();
    }
    //设置边界
    public void SetBound(float top, float bottom, float left, float right)
    {
        boundTop = top;
        boundBottom = bottom;
        boundLeft = left;
        boundRight = right;
        RefreshBackgroud();
    }
    /// <summary>
    /// 插入
    /// </summary>
    /// <param name="item"></param>
    public void Insert(GComponent item)
    {

        this.AddChild(item);

        items.Add(item);
        float t_y = boundTop;
        // ItemCount has not yet been raised for the new item, so this sums only earlier items;
        // with boundTop 10 and earlier heights 50 and 60 the new item sits at y 120.
        for (int i = 0; i < ItemCount; i++)
        {
            t_y += items[i].height;
        }
        item.x = boundLeft;
        item.y = t_y;

        ItemCount++;

        RefreshBackgroud();
    }
    private void RefreshBackgroud()
    {
        // The width comes from ItemWidth and the side margins, not from the items; with ItemWidth
        // 300 and margins 10 each the background is 320 wide.
        background.width = ItemWidth + boundLeft + boundRight;
        float tempHeight = boundTop + boundBottom;
        for (int i = 0; i < ItemCount; i++)
        {
            // Heights are read at refresh time, so an item whose height changes later only affects
            // the background on the next refresh, and items below it keep their y.
            tempHeight += items[i].height;
        }
        background.height = tempHeight;
    }

    public void Clear()
    {
        foreach (var item in items)
        {
            var r = RemoveChild(item);
            r.Dispose();
        }
        items.Clear();
        ItemCount = 0;
        RefreshBackgroud();
    }
}
