/*
 * Contract for UI panels that expose their root object and can be opened, closed and initialized.
 */
using UnityEngine;

public interface I_UIPanel
{
    GameObject content { get; }

    void open();

    void close();

    void initData();
}
