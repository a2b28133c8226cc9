/* Stand-in for the linker script of the TWN4 development tools (Tools\sys). */
ENTRY(AppHeader)
SECTIONS
{
    .text : { KEEP(*(.rodata.AppHeader)) *(.text*) *(.rodata*) }
    .data : { *(.data*) }
    .bss  : { *(.bss*) }
}
