#!/bin/sh
# Stand-in for the web browser: prints the URL it is asked to open.
echo "Browser opens $1"
