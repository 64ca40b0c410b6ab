package com.sellaria.PluginTest;

public class PluginTestOutputer {
    public String Output() {
        return getClass().getSimpleName() + " - Output()";
    }
}
