// Stand-in for the Java desktop app that the launcher starts (a separate program, not in this
// repository): prints the working directory and class path it was started with.
package com.example.printer.desktop;

public class PrinterDesktopApp {
    public static void main(String[] args) {
        System.out.println("dir=" + System.getProperty("user.dir") + " cp=" + System.getProperty("java.class.path"));
    }
}
